/*
 * Models the kickoff return unit as a Formation subclass. With populateData true, it fills a new
 * depth chart for three depth levels: Slot_1 gets WR, Slot_2 gets RB, and Slot_3 through Slot_11
 * get CB. GetPositionList gives slots 1 and 2 a four-position list and slots 3 to 11 a wider
 * nine-position list. GetPositionList reads no instance state, so its answers do not depend on
 * whether the chart exists.
 */
using System;
using System.Collections.Generic;
namespace PFS
{
    [Serializable, ProtoBuf.ProtoContract]
    public sealed class KickoffReturn : Formation
    {
        public KickoffReturn()
        { }
        /// <summary>
        /// Only true triggers chart generation; otherwise no fields are set here.
        /// </summary>
        public KickoffReturn(bool populateData)
        {
            if (populateData)
            {
                GenerateFormation();
            }
        }

        /// <summary>
        /// Numbers 1 and 2 share WR, RB, CB, FS, and numbers 3 to 11 share nine positions. Anything
        /// else, including zero, gives an empty list. For example, 2 returns four entries, among
        /// them RB, the primary position GenerateFormation assigns to Slot_2.
        /// </summary>
        public override List<Enums.Position> GetPositionList(int positionCount)
        {
            List<Enums.Position> vec = new List<Enums.Position>();
            {
                switch (positionCount)
                {
                    case 1:
                    case 2:
                        vec.Add(Enums.Position.WR);
                        vec.Add(Enums.Position.RB);
                        vec.Add(Enums.Position.CB);
                        vec.Add(Enums.Position.FS);
                        break;
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                        vec.Add(Enums.Position.CB);
                        vec.Add(Enums.Position.DE);
                        vec.Add(Enums.Position.FB);
                        vec.Add(Enums.Position.FS);
                        vec.Add(Enums.Position.LB);
                        vec.Add(Enums.Position.RB);
                        vec.Add(Enums.Position.SS);
                        vec.Add(Enums.Position.TE);
                        vec.Add(Enums.Position.WR);
                        break;
                }
            }
            return vec;
        }

        /// <summary>
        /// Marks the unit as TEAM SPECIAL and otherwise follows the same build order as the other
        /// formations: new chart, then name and type, then the slot loop.
        /// </summary>
        private void GenerateFormation()
        {
            DepthChart = new DepthChart(true);

            Name = Enums.Formation.KickoffReturn;
            Type = "TEAM SPECIAL";

            for (int i = 0; i < 3; i++)
            {
                DepthChart.Slot_1[i].SlotLabel = "ProFootballSimulator.Enums.Position.WR";
                DepthChart.Slot_1[i].PrimaryPosition = Enums.Position.WR;

                // SlotLabel and PrimaryPosition are set independently. Here the label text is the
                // same as Slot_1's while the primary position is RB, so reading one does not tell
                // the other.
                DepthChart.Slot_2[i].SlotLabel = "ProFootballSimulator.Enums.Position.WR";
                DepthChart.Slot_2[i].PrimaryPosition = Enums.Position.RB;

                // Slots 3 through 11 are all CB at each of depth indexes 0 to 2, which needs three
                // entries per slot array.
                DepthChart.Slot_3[i].SlotLabel = "CB";
                DepthChart.Slot_3[i].PrimaryPosition = Enums.Position.CB;

                DepthChart.Slot_4[i].SlotLabel = "CB";
                DepthChart.Slot_4[i].PrimaryPosition = Enums.Position.CB;

                DepthChart.Slot_5[i].SlotLabel = "CB";
                DepthChart.Slot_5[i].PrimaryPosition = Enums.Position.CB;

                DepthChart.Slot_6[i].SlotLabel = "CB";
                DepthChart.Slot_6[i].PrimaryPosition = Enums.Position.CB;

                DepthChart.Slot_7[i].SlotLabel = "CB";
                DepthChart.Slot_7[i].PrimaryPosition = Enums.Position.CB;

                DepthChart.Slot_8[i].SlotLabel = "CB";
                DepthChart.Slot_8[i].PrimaryPosition = Enums.Position.CB;

                DepthChart.Slot_9[i].SlotLabel = "CB";
                DepthChart.Slot_9[i].PrimaryPosition = Enums.Position.CB;

                DepthChart.Slot_10[i].SlotLabel = "CB";
                DepthChart.Slot_10[i].PrimaryPosition = Enums.Position.CB;

                DepthChart.Slot_11[i].SlotLabel = "CB";
                DepthChart.Slot_11[i].PrimaryPosition = Enums.Position.CB;
            }
        }
    }
}
