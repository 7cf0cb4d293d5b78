/*
 * Describes one offensive formation as a Formation subclass. It can fill its own depth chart with
 * eleven labeled slots, each three entries deep, and it reports which positions a player may have
 * to fill each slot. Only the constructor given true builds the chart, name and type.
 * GetPositionList never reads the depth chart, so it gives the same answer whether or not the
 * chart was built.
 */
using System;
using System.Collections.Generic;

namespace PFS
{
    /// <summary>
    /// Pro set offense: quarterback, split backs (halfback and fullback side by side), two wide
    /// receivers, a tight end and five linemen, each slot three deep. Same personnel and slots as
    /// IFormation; the playbook loader places the backs differently.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract]
    public sealed class ProSet : Formation
    {
        /// <summary>
        /// Builds no depth chart; DepthChart, Name and Type keep whatever the base class gives
        /// them.
        /// </summary>
        public ProSet()
        { }

        public ProSet(bool populateData)
        {
            // With false the result matches the parameterless constructor, and no depth chart is
            // built.
            if (populateData)
            {
                GenerateFormation();
            }
        }

        /// <summary>
        /// Positions allowed in slot 1 to 11, primary position first; any other number gives an
        /// empty list.
        /// </summary>
        public override List<Enums.Position> GetPositionList(int slot)
        {
            // A new list is made on each call, so a caller can change it without affecting later
            // calls; slot 0, 12 or a negative value reaches no case and gets the list empty.
            List<Enums.Position> list = new List<Enums.Position>();
            switch (slot)
            {
                case 1:
                    list.Add(Enums.Position.QB);
                    break;
                case 2:
                case 3:
                    list.Add(Enums.Position.RB);
                    list.Add(Enums.Position.FB);
                    break;
                // Receiver slots fall back to the tight end and then to either back, which makes
                // four positions, the most of any slot.
                case 4:
                case 5:
                    list.Add(Enums.Position.WR);
                    list.Add(Enums.Position.TE);
                    list.Add(Enums.Position.RB);
                    list.Add(Enums.Position.FB);
                    break;
                case 6:
                    list.Add(Enums.Position.TE);
                    list.Add(Enums.Position.FB);
                    list.Add(Enums.Position.WR);
                    break;
                // All five line slots share one list in the order G, T, C, so the center slot
                // still lists guard and tackle first.
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                    list.Add(Enums.Position.G);
                    list.Add(Enums.Position.T);
                    list.Add(Enums.Position.C);
                    break;
            }
            return list;
        }

        private void GenerateFormation()
        {
            // A new DepthChart replaces any chart set before; the loop below assumes each of the
            // eleven slot arrays holds at least three entries, and fewer would throw.
            DepthChart = new DepthChart(true);
            Name = Enums.Formation.ProSet;
            Type = "Offense";

            // Index i walks the three depth levels, and every level of a slot gets the same label
            // and primary position; for example, Slot_7 gets "LT" and T at entries 0, 1 and 2.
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
