/*
 * Models the kickoff unit as a Formation subclass. With populateData true, it fills a new depth
 * chart with a kicker in Slot_1 and CB in every other slot. GetPositionList gives K or P for slot
 * 1 and a shared nine-position list for slots 2 to 11. The two methods share no state;
 * GetPositionList answers the same way before or after the chart is built.
 */
using System;
using System.Collections.Generic;
namespace PFS
{
    [Serializable, ProtoBuf.ProtoContract]
    public sealed class Kickoff : Formation
    {
        public Kickoff()
        { }
        /// <summary>
        /// A false argument leaves the object as bare as the parameterless constructor does.
        /// </summary>
        public Kickoff(bool populateData)
        {
            if (populateData)
            {
                GenerateFormation();
            }
        }

        /// <summary>
        /// Cases 2 to 11 fall through to one block, so each of those numbers returns the same list.
        /// For example, 7 returns CB, DE, FB, FS, LB, RB, SS, TE, WR, in that order. Any number
        /// outside 1 to 11 returns an empty list.
        /// </summary>
        public override List<Enums.Position> GetPositionList(int positionCount)
        {
            List<Enums.Position> vec = new List<Enums.Position>();
            {
                switch (positionCount)
                {
                    case 1:
                        vec.Add(Enums.Position.K);
                        vec.Add(Enums.Position.P);
                        break;
                    case 2:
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
        /// Overwrites DepthChart with a new one before filling it, so calling this again discards
        /// any earlier assignments.
        /// </summary>
        private void GenerateFormation()
        {
            DepthChart = new DepthChart(true);

            Name = Enums.Formation.Kickoff;
            Type = "TEAM ATTACK";

            // The same label and position go into depth indexes 0 to 2 of each slot, which needs
            // every slot array to have at least three entries. CB, used for Slot_2 through
            // Slot_11, is in the list GetPositionList gives for those numbers.
            for (int i = 0; i < 3; i++)
            {
                DepthChart.Slot_1[i].SlotLabel = "K";
                DepthChart.Slot_1[i].PrimaryPosition = Enums.Position.K;

                DepthChart.Slot_2[i].SlotLabel = "CB";
                DepthChart.Slot_2[i].PrimaryPosition = Enums.Position.CB;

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
