/*
 * Defines the punt-return formation. The default setup gives each of the eleven depth-chart slots
 * a label and a primary position, and GetPositionList gives the positions each slot may take. Only
 * the constructor called with true runs that setup. Slot by slot the two parts agree: for example,
 * slot 1 defaults to CB, which is among the FS, CB, WR and RB that slot 1 accepts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ProtoBuf;
using PFS;
using PFS.Properties;
using System.Text;

namespace PFS
{
    [ProtoContract]
    [Serializable]
    public sealed class PuntReturn : Formation
    {
        /// <summary>
        /// Creates no depth chart and leaves all inherited state as it is.
        /// </summary>
        public PuntReturn() { }

        /// <summary>
        /// Any value other than true skips the default setup.
        /// </summary>
        public PuntReturn(bool DEFAULT)
        {
            if (DEFAULT == true)
            {
                DEFAULT_SetupOFF();
            }
        }

        /// <summary>
        /// Returns a new list per call, and a slot outside 1 to 11 matches no case and gets an
        /// empty list.
        /// </summary>
        public override List<Enums.Position> GetPositionList(int Slot)
        {
            List<Enums.Position> ret = new List<Enums.Position>();
            switch (Slot)
            {
                case 1:
                    ret.Add(Enums.Position.FS);
                    ret.Add(Enums.Position.CB);
                    ret.Add(Enums.Position.WR);
                    ret.Add(Enums.Position.RB);
                    break;
                case 2:
                    ret.Add(Enums.Position.DE);
                    ret.Add(Enums.Position.DT);
                    ret.Add(Enums.Position.LB);
                    break;
                // Slots 3 and 4 share a list holding only DE and DT, and both default to DT.
                case 3:
                case 4:
                    ret.Add(Enums.Position.DE);
                    ret.Add(Enums.Position.DT);
                    break;
                // Slots 5 to 7 share one list, and the default chart makes each of them LB.
                case 5:
                case 6:
                case 7:
                    ret.Add(Enums.Position.LB);
                    ret.Add(Enums.Position.SS);
                    ret.Add(Enums.Position.DE);
                    break;
                case 8:
                case 9:
                    ret.Add(Enums.Position.FS);
                    ret.Add(Enums.Position.CB);
                    break;
                // Slots 10 and 11 differ only in that slot 11 also accepts LB.
                case 10:
                    ret.Add(Enums.Position.FS);
                    ret.Add(Enums.Position.SS);
                    break;
                case 11:
                    ret.Add(Enums.Position.FS);
                    ret.Add(Enums.Position.SS);
                    ret.Add(Enums.Position.LB);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Discards any existing chart for a new one, then writes the first three entries of every
        /// slot. A new chart with fewer than three entries in any slot would make the indexing
        /// throw.
        /// </summary>
        private void DEFAULT_SetupOFF()
        {
            DepthChart = new PFS.DepthChart(true);
            Name = Enums.Formation.PuntReturn;
            Type = StringTable.GetString(805521609);

            // Every entry within a slot receives identical values. Slots 8 and 9 both default to
            // CB but read different string-table entries for their labels.
            for (int i = 0; i < 3; i++)
            {
                DepthChart.Slot_1[i].SlotLabel = StringTable.GetString(805555036);
                DepthChart.Slot_1[i].PrimaryPosition = Enums.Position.CB;
                DepthChart.Slot_2[i].SlotLabel = StringTable.GetString(805521457);
                DepthChart.Slot_2[i].PrimaryPosition = Enums.Position.DE;
                DepthChart.Slot_3[i].SlotLabel = StringTable.GetString(805521451);
                DepthChart.Slot_3[i].PrimaryPosition = Enums.Position.DT;
                DepthChart.Slot_4[i].SlotLabel = StringTable.GetString(805521445);
                DepthChart.Slot_4[i].PrimaryPosition = Enums.Position.DT;
                DepthChart.Slot_5[i].SlotLabel = StringTable.GetString(805521417);
                DepthChart.Slot_5[i].PrimaryPosition = Enums.Position.LB;
                DepthChart.Slot_6[i].SlotLabel = StringTable.GetString(805521439);
                DepthChart.Slot_6[i].PrimaryPosition = Enums.Position.LB;
                DepthChart.Slot_7[i].SlotLabel = StringTable.GetString(805521411);
                DepthChart.Slot_7[i].PrimaryPosition = Enums.Position.LB;
                DepthChart.Slot_8[i].SlotLabel = StringTable.GetString(805521533);
                DepthChart.Slot_8[i].PrimaryPosition = Enums.Position.CB;
                DepthChart.Slot_9[i].SlotLabel = StringTable.GetString(805521527);
                DepthChart.Slot_9[i].PrimaryPosition = Enums.Position.CB;
                DepthChart.Slot_10[i].SlotLabel = StringTable.GetString(805521505);
                DepthChart.Slot_10[i].PrimaryPosition = Enums.Position.FS;
                DepthChart.Slot_11[i].SlotLabel = StringTable.GetString(805525643);
                DepthChart.Slot_11[i].PrimaryPosition = Enums.Position.SS;
            }
        }
    }
}
