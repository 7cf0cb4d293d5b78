using System;
using System.Collections.Generic;
namespace PFS
{
    [Serializable, ProtoBuf.ProtoContract]
    public sealed class IFormation : Formation
    {
        public IFormation()
        { }
        /// <summary>
        /// Only a true argument builds the chart; false behaves exactly like the parameterless
        /// constructor.
        /// </summary>
        public IFormation(bool populateData)
        {
            if (populateData)
            {
                GenerateFormation();
            }
        }

        /// <summary>
        /// Builds a new list on each call, so a caller may change it without touching other
        /// results. Numbers outside 1 to 11, including zero and negatives, match no case and give
        /// an empty list. For example, 5 falls through from case 4 and yields WR, TE, RB, FB, which
        /// includes WR, the primary position GenerateFormation gives Slot_5.
        /// </summary>
        public override List<Enums.Position> GetPositionList(int positionCount)
        {
            List<Enums.Position> vec = new List<Enums.Position>();
            {
                switch (positionCount)
                {
                    case 1:
                        vec.Add(Enums.Position.QB);
                        break;
                    // Numbers 2 and 3 give the same two positions, RB then FB.
                    case 2:
                        vec.Add(Enums.Position.RB);
                        vec.Add(Enums.Position.FB);
                        break;
                    case 3:
                        vec.Add(Enums.Position.RB);
                        vec.Add(Enums.Position.FB);
                        break;
                    case 4:
                    case 5:
                        vec.Add(Enums.Position.WR);
                        vec.Add(Enums.Position.TE);
                        vec.Add(Enums.Position.RB);
                        vec.Add(Enums.Position.FB);
                        break;
                    case 6:
                        vec.Add(Enums.Position.TE);
                        vec.Add(Enums.Position.FB);
                        vec.Add(Enums.Position.WR);
                        break;
                    // Numbers 7 through 11 share one list, so any of G, T or C is allowed on each
                    // of the five line slots.
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                        vec.Add(Enums.Position.G);
                        vec.Add(Enums.Position.T);
                        vec.Add(Enums.Position.C);
                        break;
                }
            }
            return vec;
        }

        /// <summary>
        /// Replaces any existing DepthChart before the loop writes into its slots. Indexes 0, 1 and
        /// 2 of each slot all get the same label and primary position, so each slot array must hold
        /// at least three entries.
        /// </summary>
        private void GenerateFormation()
        {
            DepthChart = new DepthChart(true);

            Name = Enums.Formation.IFormation;
            Type = "TEAM ATTACK";
            Image = "PFS.Formations.IFormation.png";

            for (int i = 0; i < 3; i++)
            {
                DepthChart.Slot_1[i].SlotLabel = "QB";
                DepthChart.Slot_1[i].PrimaryPosition = Enums.Position.QB;

                DepthChart.Slot_2[i].SlotLabel = "RB";
                DepthChart.Slot_2[i].PrimaryPosition = Enums.Position.RB;

                DepthChart.Slot_3[i].SlotLabel = "FB";
                DepthChart.Slot_3[i].PrimaryPosition = Enums.Position.FB;

                DepthChart.Slot_4[i].SlotLabel = "WR";
                DepthChart.Slot_4[i].PrimaryPosition = Enums.Position.WR;

                DepthChart.Slot_5[i].SlotLabel = "WR";
                DepthChart.Slot_5[i].PrimaryPosition = Enums.Position.WR;

                DepthChart.Slot_6[i].SlotLabel = "TE";
                DepthChart.Slot_6[i].PrimaryPosition = Enums.Position.TE;

                // Left and right tackles share position T, and the two guards share G; only the
                // label tells the sides apart.
                DepthChart.Slot_7[i].SlotLabel = "LT";
                DepthChart.Slot_7[i].PrimaryPosition = Enums.Position.T;

                DepthChart.Slot_8[i].SlotLabel = "LG";
                DepthChart.Slot_8[i].PrimaryPosition = Enums.Position.G;

                DepthChart.Slot_9[i].SlotLabel = "C";
                DepthChart.Slot_9[i].PrimaryPosition = Enums.Position.C;

                DepthChart.Slot_10[i].SlotLabel = "RG";
                DepthChart.Slot_10[i].PrimaryPosition = Enums.Position.G;

                DepthChart.Slot_11[i].SlotLabel = "RT";
                DepthChart.Slot_11[i].PrimaryPosition = Enums.Position.T;
            }
        }
    }
}
