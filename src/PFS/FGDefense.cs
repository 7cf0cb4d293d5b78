/*
 * Defines the field-goal defense formation in the same shape as the FG formation.
 * PopulateFormation labels eleven slots (ends, tackles, linebackers, corners and safeties) in a
 * new DepthChart with Type "FGR", and GetPositionList gives each slot's eligible positions. Every
 * primary position set in PopulateFormation appears in its slot's list; for example, slot 3 is
 * labeled NT with primary DT, and its list is DE then DT.
 */
#region

using System;
using System.Collections.Generic;
using ProtoBuf;

#endregion

namespace PFS
{
    [Serializable]
    [ProtoContract]
    public sealed class FGDefense : Formation
    {
        public FGDefense()
        {
        }

        /// <summary>
        /// A false flag leaves DepthChart unset, as the parameterless constructor does.
        /// </summary>
        public FGDefense(bool isNewTeam)
        {
            if (isNewTeam)
            {
                PopulateFormation();
            }
        }

        /// <summary>
        /// Slot numbers outside 1 to 11 return an empty list. Each call builds a new list that the
        /// caller may change.
        /// </summary>
        public override List<Enums.Position> GetPositionList(int slot)
        {
            var _positionList = new List<Enums.Position>();

            switch (slot)
            {
                case 1:
                case 2:
                    _positionList.Add(Enums.Position.DE);
                    _positionList.Add(Enums.Position.DT);
                    _positionList.Add(Enums.Position.LB);
                    break;
                case 3:
                case 4:
                    _positionList.Add(Enums.Position.DE);
                    _positionList.Add(Enums.Position.DT);
                    break;
                case 5:
                case 6:
                case 7:
                    _positionList.Add(Enums.Position.LB);
                    _positionList.Add(Enums.Position.SS);
                    _positionList.Add(Enums.Position.DE);
                    break;
                // Slots 8 and 9 hold corners but list FS before CB. Slot 10 allows FS and SS, and
                // slot 11 also allows LB.
                case 8:
                case 9:
                    _positionList.Add(Enums.Position.FS);
                    _positionList.Add(Enums.Position.CB);
                    break;
                case 10:
                    _positionList.Add(Enums.Position.FS);
                    _positionList.Add(Enums.Position.SS);
                    break;
                case 11:
                    _positionList.Add(Enums.Position.FS);
                    _positionList.Add(Enums.Position.SS);
                    _positionList.Add(Enums.Position.LB);
                    break;
            }

            return _positionList;
        }

        /// <summary>
        /// Overwrites DepthChart with a new one before labeling, so calling it on a populated
        /// formation discards earlier assignments.
        /// </summary>
        private void PopulateFormation()
        {
            DepthChart = new DepthChart(true);
            Name = Enums.Formation.FGDefense;
            Type = "FGR";
            // The same label and primary position are written to depth indices 0, 1 and 2 of every
            // slot.
            for (var i = 0; i <= 2; i++)
            {
                DepthChart.Slot_1[i].SlotLabel = "LDE";
                DepthChart.Slot_1[i].PrimaryPosition = Enums.Position.DE;
                DepthChart.Slot_2[i].SlotLabel = "RDE";
                DepthChart.Slot_2[i].PrimaryPosition = Enums.Position.DE;
                DepthChart.Slot_3[i].SlotLabel = "NT";
                DepthChart.Slot_3[i].PrimaryPosition = Enums.Position.DT;
                DepthChart.Slot_4[i].SlotLabel = "LDT";
                DepthChart.Slot_4[i].PrimaryPosition = Enums.Position.DT;
                DepthChart.Slot_5[i].SlotLabel = "SLB";
                DepthChart.Slot_5[i].PrimaryPosition = Enums.Position.LB;
                DepthChart.Slot_6[i].SlotLabel = "LB";
                DepthChart.Slot_6[i].PrimaryPosition = Enums.Position.LB;
                DepthChart.Slot_7[i].SlotLabel = "RLB";
                DepthChart.Slot_7[i].PrimaryPosition = Enums.Position.LB;
                DepthChart.Slot_8[i].SlotLabel = "LCB";
                DepthChart.Slot_8[i].PrimaryPosition = Enums.Position.CB;
                DepthChart.Slot_9[i].SlotLabel = "RCB";
                DepthChart.Slot_9[i].PrimaryPosition = Enums.Position.CB;
                DepthChart.Slot_10[i].SlotLabel = "FS";
                DepthChart.Slot_10[i].PrimaryPosition = Enums.Position.FS;
                DepthChart.Slot_11[i].SlotLabel = "SS";
                DepthChart.Slot_11[i].PrimaryPosition = Enums.Position.SS;
            }
        }
    }
}
