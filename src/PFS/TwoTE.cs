/*
 * Defines a two-tight-end formation: constructing it with true fills eleven depth chart slots with
 * labels and primary positions, while GetPositionList gives the positions that may fill a given
 * slot number. Slots 1 to 11 hold one quarterback, one running back, two tight ends, two wide
 * receivers and five linemen.
 */
using System;
using System.Collections.Generic;

namespace PFS;

[Serializable]
[ProtoBuf.ProtoContract()]
public sealed class TwoTE : Formation
{
    public TwoTE()
    {
    }

    /// <summary>
    /// Only a true argument builds the depth chart, name and type; with false, as with the
    /// parameterless constructor, GenTwoTE does not run.
    /// </summary>
    public TwoTE(bool genFormation)
    {
        if (genFormation)
        {
            GenTwoTE();
        }
    }

    /// <summary>
    /// Slot numbers run from 1 to 11, matching Slot_1 through Slot_11, and any other number returns
    /// an empty list. Example: 3 and 4, the tight end slots, also accept WR, RB and FB, while 5 and
    /// 6 accept TE, WR and FB.
    /// </summary>
    public override List<Enums.Position> GetPositionList(int value)
    {
        List<Enums.Position> pl = new List<Enums.Position>();
        int iVal = value;
        switch (iVal)
        {
            case 1:
                pl.Add(Enums.Position.QB);
                break;
            case 2:
                pl.Add(Enums.Position.RB);
                pl.Add(Enums.Position.FB);
                break;
            case 3:
            case 4:
                pl.Add(Enums.Position.TE);
                pl.Add(Enums.Position.WR);
                pl.Add(Enums.Position.RB);
                pl.Add(Enums.Position.FB);
                break;
            case 5:
            case 6:
                pl.Add(Enums.Position.TE);
                pl.Add(Enums.Position.WR);
                pl.Add(Enums.Position.FB);
                break;
            case 7:
            case 8:
            case 9:
            case 10:
            case 11:
                pl.Add(Enums.Position.T);
                pl.Add(Enums.Position.G);
                pl.Add(Enums.Position.C);
                break;
        }

        return pl;
    }

    private void GenTwoTE()
    {
        // A new DepthChart replaces any existing one, and indexes 0 to 2 of every slot are then
        // labelled, so DepthChart(true) must provide at least three entries per slot.
        DepthChart = new DepthChart(true);

        Name = Enums.Formation.TwoTE;
        Type = Strings.Conventional;

        // Each of the three entries in a slot gets the same label and primary position.
        for (int i = 0; i < 3; i++)
        {
            DepthChart.Slot_1[i].SlotLabel = Strings.Quarterback;
            DepthChart.Slot_1[i].PrimaryPosition = Enums.Position.QB;

            DepthChart.Slot_2[i].SlotLabel = Strings.Runningback;
            DepthChart.Slot_2[i].PrimaryPosition = Enums.Position.RB;

            DepthChart.Slot_3[i].SlotLabel = Strings.TightEnd;
            DepthChart.Slot_3[i].PrimaryPosition = Enums.Position.TE;

            DepthChart.Slot_4[i].SlotLabel = Strings.TightEnd;
            DepthChart.Slot_4[i].PrimaryPosition = Enums.Position.TE;

            DepthChart.Slot_5[i].SlotLabel = Strings.WideReceiver;
            DepthChart.Slot_5[i].PrimaryPosition = Enums.Position.WR;

            DepthChart.Slot_6[i].SlotLabel = Strings.WideReceiver;
            DepthChart.Slot_6[i].PrimaryPosition = Enums.Position.WR;

            // Slots 7 to 11 run tackle, guard, center, guard, tackle across the line.
            DepthChart.Slot_7[i].SlotLabel = Strings.Tackle;
            DepthChart.Slot_7[i].PrimaryPosition = Enums.Position.T;

            DepthChart.Slot_8[i].SlotLabel = Strings.Guard;
            DepthChart.Slot_8[i].PrimaryPosition = Enums.Position.G;

            DepthChart.Slot_9[i].SlotLabel = Strings.Center;
            DepthChart.Slot_9[i].PrimaryPosition = Enums.Position.C;

            DepthChart.Slot_10[i].SlotLabel = Strings.Guard;
            DepthChart.Slot_10[i].PrimaryPosition = Enums.Position.G;

            DepthChart.Slot_11[i].SlotLabel = Strings.Tackle;
            DepthChart.Slot_11[i].PrimaryPosition = Enums.Position.T;
        }
    }
}
