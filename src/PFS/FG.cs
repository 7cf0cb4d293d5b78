/*
 * Defines the field-goal formation as a Formation subclass. The bool constructor fills a new
 * DepthChart with eleven labeled slots, and GetPositionList tells which positions may fill each
 * slot. Every primary position set in PopulateFormation also appears in that slot's list; for
 * example, slot 2 is labeled H with primary P, and its list is P then QB. The parameterless
 * constructor and a false flag both leave the depth chart unset, so other code, such as
 * deserialization, must fill it.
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
    public sealed class FG : Formation
    {
        public FG()
        {
        }

        public FG(bool isNewTeam)
        {
            if (isNewTeam)
            {
                PopulateFormation();
            }
        }

        /// <summary>
        /// Builds a new list on every call. Slots 1 to 11 map to their eligible positions, and any
        /// other slot number returns an empty list, not null.
        /// </summary>
        public override List<Enums.Position> GetPositionList(int slot)
        {
            var _positionList = new List<Enums.Position>();

            switch (slot)
            {
                case 1:
                    _positionList.Add(Enums.Position.K);
                    _positionList.Add(Enums.Position.P);
                    break;
                // Slot 2's list puts P first, matching the primary position PopulateFormation
                // gives it.
                case 2:
                    _positionList.Add(Enums.Position.P);
                    _positionList.Add(Enums.Position.QB);
                    break;
                case 3:
                    _positionList.Add(Enums.Position.RB);
                    _positionList.Add(Enums.Position.FB);
                    _positionList.Add(Enums.Position.FS);
                    _positionList.Add(Enums.Position.CB);
                    _positionList.Add(Enums.Position.SS);

                    break;
                // Slots 4 and 5 share a case and so get the same list, as do the five line slots 7
                // to 11.
                case 4:
                case 5:
                    _positionList.Add(Enums.Position.WR);
                    _positionList.Add(Enums.Position.TE);
                    _positionList.Add(Enums.Position.RB);
                    _positionList.Add(Enums.Position.FS);
                    _positionList.Add(Enums.Position.CB);
                    _positionList.Add(Enums.Position.SS);
                    break;
                case 6:
                    _positionList.Add(Enums.Position.TE);
                    _positionList.Add(Enums.Position.WR);
                    _positionList.Add(Enums.Position.FS);
                    _positionList.Add(Enums.Position.CB);
                    _positionList.Add(Enums.Position.SS);
                    break;
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                    _positionList.Add(Enums.Position.G);
                    _positionList.Add(Enums.Position.T);
                    _positionList.Add(Enums.Position.C);
                    break;
            }

            return _positionList;
        }

        /// <summary>
        /// Replaces any existing DepthChart first, so earlier assignments are discarded, and then
        /// sets Name, the Type text and the slot labels.
        /// </summary>
        private void PopulateFormation()
        {
            DepthChart = new DepthChart(true);
            Name = Enums.Formation.FG;
            Type = "FG";
            // Indices 0, 1 and 2 of each slot receive the same label and primary position, so all
            // three depth entries of a slot agree.
            for (var i = 0; i <= 2; i++)
            {
                DepthChart.Slot_1[i].SlotLabel = "K";
                DepthChart.Slot_1[i].PrimaryPosition = Enums.Position.K;
                DepthChart.Slot_2[i].SlotLabel = "H";
                DepthChart.Slot_2[i].PrimaryPosition = Enums.Position.P;
                DepthChart.Slot_3[i].SlotLabel = "FB";
                DepthChart.Slot_3[i].PrimaryPosition = Enums.Position.FB;
                DepthChart.Slot_4[i].SlotLabel = "WR1";
                DepthChart.Slot_4[i].PrimaryPosition = Enums.Position.WR;
                DepthChart.Slot_5[i].SlotLabel = "WR2";
                DepthChart.Slot_5[i].PrimaryPosition = Enums.Position.WR;
                DepthChart.Slot_6[i].SlotLabel = "TE2";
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
