/*
 * Reorders a league's player list by one of a fixed set of column labels and returns a new list,
 * leaving the input list untouched. SortPlayers checks whether the label ends in "ASC" to pick a
 * branch. It then maps the rest of the label to a primary key selector and, for most labels, two
 * tie-break selectors, all defined elsewhere in the League class. Any exception inside the sort is
 * swallowed and yields an empty list, including one from an unknown label, a null label or a
 * failing selector, so a caller cannot tell a failed sort from an empty roster.
 */
#region

#region using directives

using System;
using System.Collections.Generic;
using System.Linq;

#endregion

#endregion

namespace PFS {
    public sealed partial class League {

        //auto sort players list
        public List<Player> SortPlayers(string order, List<Player> P) {
            // Starts as an empty list and is replaced only after a whole LINQ chain has finished
            // with ToList, so an exception anywhere in a chain leaves this empty value to be
            // returned at the end.
            var returnlist = new List<Player>();
            // This check runs before order is read, so a null or empty player list returns an
            // empty list even when order is null or unrecognised.
            if (P == null || P.Count == 0)
                return returnlist;
            // The bare catch at the end of this block swallows the unknown-label exceptions thrown
            // below. It also swallows any exception from the key selectors and the one raised when
            // a null order reaches EndsWith.
            try {
                // A label ending in "ASC" takes this branch, where the primary key uses
                // OrderByDescending; any other label goes to the second switch, which uses
                // OrderBy. In both branches the tie-break keys use ThenBy, so ties are always
                // broken in ascending order.
                if (order.EndsWith("ASC")) {
                    // Only the exact text ",ASC" is removed, and every occurrence of it:
                    // "SPEED,ASC" becomes "SPEED" and matches below. "SPEEDASC" or "SPEED ASC"
                    // keeps its suffix, falls to the default case and ends as an empty list.
                    // String switch matching is case-sensitive, so "speed,ASC" also fails.
                    switch (order.Replace(",ASC", string.Empty)) {
                        case "ST.NAME":
                            // This label sorts on a single key with no tie-breakers. LINQ ordering
                            // is stable, so players with equal keys keep their input order.
                            returnlist = P.OrderByDescending(GetPlayerNameThird).ToList();
                            break;
                        case "POSITION":
                            // Each multi-key case has one primary selector followed by two ThenBy
                            // selectors. Players with the same primary key are compared by the
                            // second selector, and only if that also ties, by the third.
                            returnlist =
                                P.OrderByDescending(GetPositionThird)
                                    .ThenBy(GetLastNameBeforePlayerValueFourth)
                                    .ThenBy(GetFirstNameBeforePlayerValueFourth)
                                    .ToList();
                            break;
                        case "SPEED":
                            // Example with primary keys 5, 3, 5: the two players keyed 5 come
                            // first, ordered between themselves by the second selector ascending,
                            // and the player keyed 3 comes last.
                            returnlist =
                                P.OrderByDescending(GetPlayerValueFourth)
                                    .ThenBy(GetLastNameBeforeInjurySeverityThird)
                                    .ThenBy(GetFirstNameBeforeInjurySeverityThird)
                                    .ToList();
                            break;
                        case "STRENGTH":
                            returnlist =
                                P.OrderByDescending(GetInjurySeverityThird)
                                    .ThenBy(GetLastNameBeforeSalary)
                                    .ThenBy(GetFirstNameBeforeSalary)
                                    .ToList();
                            break;
                        case "ARM":
                            returnlist =
                                P.OrderByDescending(GetSalary)
                                    .ThenBy(GetLastNameBeforeGamePassingAttemptsThird)
                                    .ThenBy(GetFirstNameBeforeGamePassingAttemptsThird)
                                    .ToList();
                            break;
                        case "ELUSIVE":
                            returnlist =
                                P.OrderByDescending(GetGamePassingAttemptsThird)
                                    .ThenBy(GetLastNameBeforeGameRushingAttemptsThird)
                                    .ThenBy(GetFirstNameBeforeGameRushingAttemptsThird)
                                    .ToList();
                            break;
                        case "PASS CATCH":
                            returnlist =
                                P.OrderByDescending(GetGameRushingAttemptsThird)
                                    .ThenBy(GetLastNameBeforeGameCatchesThird)
                                    .ThenBy(GetFirstNameBeforeGameCatchesThird)
                                    .ToList();
                            break;
                        case "TACKLE":
                            returnlist =
                                P.OrderByDescending(GetGameCatchesThird)
                                    .ThenBy(GetLastNameBeforeGameFieldGoalAttemptsThird)
                                    .ThenBy(GetFirstNameBeforeGameFieldGoalAttemptsThird)
                                    .ToList();
                            break;
                        case "COVERMAN":
                            returnlist =
                                P.OrderByDescending(GetGameFieldGoalAttemptsThird)
                                    .ThenBy(GetLastNameBeforeGameTacklesThird)
                                    .ThenBy(GetFirstNameBeforeGameTacklesThird)
                                    .ToList();
                            break;
                        case "SHORT":
                            returnlist =
                                P.OrderByDescending(GetGameTacklesThird)
                                    .ThenBy(GetLastNameBeforeSeasonPassingYardsThird)
                                    .ThenBy(GetFirstNameBeforeSeasonPassingYardsThird)
                                    .ToList();
                            break;
                        case "MEDIUM":
                            returnlist =
                                P.OrderByDescending(GetSeasonPassingYardsThird)
                                    .ThenBy(GetLastNameBeforeSeasonRushingYardsThird)
                                    .ThenBy(GetFirstNameBeforeSeasonRushingYardsThird)
                                    .ToList();
                            break;
                        case "DEEP":
                            returnlist =
                                P.OrderByDescending(GetSeasonRushingYardsThird)
                                    .ThenBy(GetLastNameBeforeSeasonReceivingYardsThird)
                                    .ThenBy(GetFirstNameBeforeSeasonReceivingYardsThird)
                                    .ToList();
                            break;
                        case "ACCURACY":
                            returnlist =
                                P.OrderByDescending(GetSeasonReceivingYardsThird)
                                    .ThenBy(GetLastNameBeforeSeasonTacklesThird)
                                    .ThenBy(GetFirstNameBeforeSeasonTacklesThird)
                                    .ToList();
                            break;
                        case "POCKET":
                            returnlist =
                                P.OrderByDescending(GetSeasonTacklesThird)
                                    .ThenBy(GetLastNameBeforeSeasonSacksThird)
                                    .ThenBy(GetFirstNameBeforeSeasonSacksThird)
                                    .ToList();
                            break;
                        case "SACKS":
                            returnlist =
                                P.OrderByDescending(GetSeasonSacksThird)
                                    .ThenBy(GetLastNameBeforeSeasonSafetiesThird)
                                    .ThenBy(GetFirstNameBeforeSeasonSafetiesThird)
                                    .ToList();
                            break;
                        case "SAFETIES":
                            returnlist =
                                P.OrderByDescending(GetSeasonSafetiesThird)
                                    .ThenBy(GetLastNameBeforeSeasonInterceptionsThird)
                                    .ThenBy(GetFirstNameBeforeSeasonInterceptionsThird)
                                    .ToList();
                            break;
                        case "INTERCEPTIONS":
                            returnlist =
                                P.OrderByDescending(GetSeasonInterceptionsThird)
                                    .ThenBy(GetLastNameBeforePlayerNameFourth)
                                    .ThenBy(GetFirstNameBeforePlayerNameFourth)
                                    .ToList();
                            break;
                        default:
                            // An unrecognised label throws here, but the surrounding catch
                            // discards the exception, so the method returns the empty starting
                            // list and the message is never seen.
                            throw new Exception("Unknown Sort Type: " + order);
                    }
                    // Returning from inside the try means the second switch is never reached for a
                    // label ending in "ASC".
                    return returnlist;
                }
                // Here the whole label must equal a case label exactly. A label with any other
                // suffix, such as "SPEED,DESC", matches nothing and falls to the default.
                switch (order) {
                    case "ST.NAME":
                        // Ascending counterpart of the single-key sort above, again with no
                        // tie-breakers.
                        returnlist = P.OrderBy(GetPlayerNameFourth).ToList();
                        break;
                    case "POSITION":
                        // The ascending cases accept the same labels as the descending ones, but
                        // each label calls a different set of selector methods here than in the
                        // first switch. Editing one branch's keys therefore leaves the other
                        // direction unchanged.
                        returnlist =
                            P.OrderBy(GetPositionFourth)
                                .ThenBy(GetLastNameBeforePlayerValueFifth)
                                .ThenBy(GetFirstNameBeforePlayerValueFifth)
                                .ToList();
                        break;
                    case "SPEED":
                        returnlist =
                            P.OrderBy(GetPlayerValueFifth)
                                .ThenBy(GetLastNameBeforeInjurySeverityFourth)
                                .ThenBy(GetFirstNameBeforeInjurySeverityFourth)
                                .ToList();
                        break;
                    case "STRENGTH":
                        returnlist =
                            P.OrderBy(GetInjurySeverityFourth)
                                .ThenBy(GetLastNameBeforeSalarySecond)
                                .ThenBy(GetFirstNameBeforeSalarySecond)
                                .ToList();
                        break;
                    case "ARM":
                        returnlist =
                            P.OrderBy(GetSalarySecond)
                                .ThenBy(GetLastNameTrailing)
                                .ThenBy(GetFirstNameTrailing)
                                .ToList();
                        break;
                    case "ELUSIVE":
                        // From this label on, the ascending branch uses selectors with a different
                        // naming pattern, but the shape is the same: one primary key, then two
                        // ThenBy tie-breakers.
                        returnlist =
                            P.OrderBy(SelectGamePassingAttempts)
                                .ThenBy(LastNameKeyPassing)
                                .ThenBy(FirstNameKeyPassing)
                                .ToList();
                        break;
                    case "PASS CATCH":
                        returnlist =
                            P.OrderBy(SelectGameRushingAttempts)
                                .ThenBy(LastNameKeyRushing)
                                .ThenBy(FirstNameKeyRushing)
                                .ToList();
                        break;
                    case "TACKLE":
                        returnlist =
                            P.OrderBy(SelectGameCatches)
                                .ThenBy(LastNameKeyCatches)
                                .ThenBy(FirstNameKeyCatches)
                                .ToList();
                        break;
                    case "COVERMAN":
                        returnlist =
                            P.OrderBy(SelectGameFgAttempted)
                                .ThenBy(LastNameKeyFgAttempts)
                                .ThenBy(FirstNameKeyFgAttempts)
                                .ToList();
                        break;
                    case "SHORT":
                        returnlist =
                            P.OrderBy(SelectGameTackles)
                                .ThenBy(LastNameKeyTackles)
                                .ThenBy(FirstNameKeyTackles)
                                .ToList();
                        break;
                    case "MEDIUM":
                        returnlist =
                            P.OrderBy(SelectSeasonPassingYards)
                                .ThenBy(LastNameKeySeasonPassing)
                                .ThenBy(FirstNameKeySeasonPassing)
                                .ToList();
                        break;
                    case "DEEP":
                        returnlist =
                            P.OrderBy(SelectSeasonRushingYards)
                                .ThenBy(LastNameKeySeasonRushing)
                                .ThenBy(FirstNameKeySeasonRushing)
                                .ToList();
                        break;
                    case "ACCURACY":
                        returnlist =
                            P.OrderBy(SelectSeasonReceivingYards)
                                .ThenBy(LastNameKeySeasonReceiving)
                                .ThenBy(FirstNameKeySeasonReceiving)
                                .ToList();
                        break;
                    case "POCKET":
                        returnlist =
                            P.OrderBy(SelectSeasonTackles)
                                .ThenBy(LastNameKeySeasonTackles)
                                .ThenBy(FirstNameKeySeasonTackles)
                                .ToList();
                        break;
                    case "SACKS":
                        returnlist =
                            P.OrderBy(SelectSeasonSacks)
                                .ThenBy(LastNameKeySacks)
                                .ThenBy(FirstNameKeySacks)
                                .ToList();
                        break;
                    case "SAFETIES":
                        returnlist =
                            P.OrderBy(SelectSeasonSafeties)
                                .ThenBy(LastNameKeySafeties)
                                .ThenBy(FirstNameKeySafeties)
                                .ToList();
                        break;
                    case "INTERCEPTIONS":
                        returnlist =
                            P.OrderBy(SelectSeasonInterceptions)
                                .ThenBy(LastNameKeyInterceptions)
                                .ThenBy(FirstNameKeyInterceptions)
                                .ToList();
                        break;
                    default:
                        // This has the same outcome as the descending default: the exception is
                        // caught below and the empty starting list is returned.
                        throw new Exception("Unknown Sort Type: " + order);
                }
            } catch {
            }
            // Reached after a successful ascending sort or after any caught exception. In the
            // exception case this is still the empty list created at the start, never a partially
            // sorted list and never the caller's list P.
            return returnlist;
        }
    }
}
