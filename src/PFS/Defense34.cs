/*
 * Describes the defense formation named D34 as eleven depth-chart slots. GetPositionList gives the
 * positions allowed in each slot; Init, run only when the constructor receives true, creates a
 * three-deep DepthChart and stamps each slot's label and primary position onto all three of its
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PFS
{
    [Serializable()]
    [ProtoBuf.ProtoContract()]
    public sealed class Defense34 : Formation
    {
        public Defense34()
        {
        }
        public Defense34(bool init)
        {
            if (init)
                Init();
        }

        /// <summary>
        /// Numbering follows DepthChart.GetSlot (1 to 11); any other slot gets an empty list, and a
        /// fresh list is built on every call.
        /// </summary>
        public override List<Enums.Position> GetPositionList(int slot)
        {
            List<Enums.Position> v = new List<Enums.Position>();
            switch (slot)
            {
                case 1:
                case 2:
                case 3:
                    v.Add(Enums.Position.DT);
                    v.Add(Enums.Position.DE);
                    break;
                case 4:
                case 5:
                case 6:
                case 7:
                    v.Add(Enums.Position.LB);
                    v.Add(Enums.Position.SS);
                    v.Add(Enums.Position.DE);
                    break;
                case 8:
                case 9:
                    v.Add(Enums.Position.FS);
                    v.Add(Enums.Position.CB);
                    break;
                case 10:
                    v.Add(Enums.Position.FS);
                    v.Add(Enums.Position.SS);
                    break;
                case 11:
                    v.Add(Enums.Position.FS);
                    v.Add(Enums.Position.SS);
                    v.Add(Enums.Position.LB);
                    break;
            }
            return v;
        }

        private void Init()
        {
            // Created with true so the slot arrays exist before the loop assigns into them.
            DepthChart = new DepthChart(true);
            Name = Enums.Formation.D34;
            Type = "Defense";

            // i covers depth indexes 0 to 2, the size of each slot array from DepthChart.Init, so
            // every backup shares its starter's label and primary position.
            int i = 0;
            for (i = 0; i <= 2; i++)
            {
                DepthChart.Slot_1[i].SlotLabel = "RDE";
                DepthChart.Slot_1[i].PrimaryPosition = Enums.Position.DE;

                DepthChart.Slot_2[i].SlotLabel = "DT";
                DepthChart.Slot_2[i].PrimaryPosition = Enums.Position.DT;

                DepthChart.Slot_3[i].SlotLabel = "LDE";
                DepthChart.Slot_3[i].PrimaryPosition = Enums.Position.DE;

                // Slots 4 to 7 all carry the plain LB label, so the label by itself does not tell
                // these four slots apart.
                DepthChart.Slot_4[i].SlotLabel = "LB";
                DepthChart.Slot_4[i].PrimaryPosition = Enums.Position.LB;

                DepthChart.Slot_5[i].SlotLabel = "LB";
                DepthChart.Slot_5[i].PrimaryPosition = Enums.Position.LB;

                DepthChart.Slot_6[i].SlotLabel = "LB";
                DepthChart.Slot_6[i].PrimaryPosition = Enums.Position.LB;

                DepthChart.Slot_7[i].SlotLabel = "LB";
                DepthChart.Slot_7[i].PrimaryPosition = Enums.Position.LB;

                DepthChart.Slot_8[i].SlotLabel = "CB";
                DepthChart.Slot_8[i].PrimaryPosition = Enums.Position.CB;

                DepthChart.Slot_9[i].SlotLabel = "CB";
                DepthChart.Slot_9[i].PrimaryPosition = Enums.Position.CB;

                DepthChart.Slot_10[i].SlotLabel = "FS";
                DepthChart.Slot_10[i].PrimaryPosition = Enums.Position.FS;

                // Slot 11 gets primary SS here, while GetPositionList for slot 11 also allows FS
                // and LB.
                DepthChart.Slot_11[i].SlotLabel = "SS";
                DepthChart.Slot_11[i].PrimaryPosition = Enums.Position.SS;
            }
        }
    }
}
