/*
 * Orders a list of players by a named sort key, either ascending or descending, and throws for any
 * key it does not recognise. The method checks whether the key ends with a suffix fetched from
 * StringTable; if it does, the suffix is stripped and the order is descending, otherwise the key
 * is matched as given and the order is ascending. Each key picks a primary selector, such as the
 * static helpers below that read InjurySeverity, per-game stats or season stats. Most keys break
 * ties by last name and then first name. LINQ builds and returns a new list, so the input list's
 * own order is left as it was.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace PFS
{
    public partial class Team
    {
        /// <summary>
        /// SortBy and ListToSearch must both be non-null, because SortBy.EndsWith dereferences
        /// SortBy and LINQ's ordering methods throw ArgumentNullException for a null source. For
        /// any recognised key, an empty list gives back an empty list.
        /// </summary>
        public static List<Player> GetPlayersSortedList(string SortBy, List<Player> ListToSearch)
        {
            if (SortBy.EndsWith("s"))
            {
                SortBy = SortBy + "";
            }

            // Every matched case assigns this, so it stays null only on the paths that throw.
            List<Player> ReturnList = null;

            // The suffix is looked up from StringTable here and again on the next line, so both
            // lookups must return the same text for the descending branch to switch on the bare
            // key.
            if (SortBy.EndsWith(StringTable.GetAsEnglish(805540132)))
            {
                // Replace removes every occurrence of the suffix, not only the trailing one, and
                // its result is used only for the switch. For example, "Overall" followed by the
                // suffix switches as "Overall".
                switch (SortBy.Replace(StringTable.GetAsEnglish(805540132), string.Empty))
                {
                    case "Name":
                        // Name has a single selector and no tie-breakers, so players whose names
                        // compare equal keep their input order, because LINQ ordering is stable.
                        ReturnList = (ListToSearch.OrderByDescending(PlayerNameFilter).ToList());
                        break;
                    case StringTable.TokenPrefix + "805503941":
                        // This label is a compile-time constant joined from
                        // StringTable.TokenPrefix and a digit string, so a caller must pass
                        // exactly that joined text, plus the suffix in this branch, to reach it.
                        ReturnList = (ListToSearch.OrderByDescending(PositionKey).ThenBy(LastNameOf).ThenBy(FirstNameOf).ToList());
                        break;
                    case "Overall":
                        // Worked example: players valued 70, 85 and 70 come out with 85 first, and
                        // the two 70s are then ordered by LastNameSort and then by FirstNameSort.
                        ReturnList = (ListToSearch.OrderByDescending(PlayerValueKey).ThenBy(LastNameSort).ThenBy(FirstNameSort).ToList());
                        break;
                    case "Weight":
                        // The "Weight" key is ordered by DraftValueOf.
                        ReturnList = (ListToSearch.OrderByDescending(DraftValueOf).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    // Both labels share one ordering, by SalaryOf.
                    case "SheetAll":
                    case StringTable.TokenPrefix + "805562957":
                        ReturnList = (ListToSearch.OrderByDescending(SalaryOf).ThenBy(LastNameFilter).ThenBy(FirstNameFilter).ToList());
                        break;
                    case "Injury":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerInjurySeverityKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "YearsPro":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerPassingAttemptsKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "Strength":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerRushingAttemptsKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "Agility":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerCatchesKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "Jumping":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerFieldGoalsAttemptedKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "Arm":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerGameTacklesKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    // In this branch, "Passing", "Rushing" and "Receivings" are aliases of the
                    // matching SortBySeason labels. The ascending branch accepts only the
                    // SortBySeason forms, so those three short keys throw there.
                    case "Passing":
                    case "SortBySeasonPassingYds":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerSeasonPassingYardsKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "Rushing":
                    case "SortBySeasonRushingYds":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerSeasonRushingYardsKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "Receivings":
                    case "SortBySeasonReceivingYds":
                    // "RunBlock" shares the season receiving-yards ordering with the two labels
                    // above it.
                    case "RunBlock":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerSeasonReceivingYardsKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "PassBlock":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerSeasonTacklesKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "PassRush":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerSeasonSacksKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "RunDefense":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerSeasonSafetiesKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "Tackle":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerSeasonInterceptionsKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    default:
                        // The message carries the full SortBy text, suffix included, because the
                        // stripped text was never assigned back to SortBy.
                        throw new Exception("Team->GetPlayersSortedList, Unable to Get Sorted List: " + SortBy);
                }
            }
            else
            {
                // The key reaches this branch only when it lacks the suffix, and it is matched
                // exactly as given.
                switch (SortBy)
                {
                    case "Name":
                        // Ascending name order uses PlayerNameOf, while the descending branch uses
                        // PlayerNameFilter.
                        ReturnList = (ListToSearch.OrderBy(PlayerNameOf).ToList());
                        break;
                    case StringTable.TokenPrefix + "805503941":
                        // Every tie-break in this branch uses LastNameKey and then FirstNameKey,
                        // whereas several descending cases use other name selectors.
                        ReturnList = (ListToSearch.OrderBy(PositionKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "Overall":
                        ReturnList = (ListToSearch.OrderBy(PlayerValueKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "Weight":
                        ReturnList = (ListToSearch.OrderBy(DraftValueOf).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "SheetAll":
                    case StringTable.TokenPrefix + "805562957":
                        ReturnList = (ListToSearch.OrderBy(SalaryOf).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "Injury":
                        ReturnList = (ListToSearch.OrderBy(PlayerInjurySeverityKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "YearsPro":
                        ReturnList = (ListToSearch.OrderBy(PlayerPassingAttemptsKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "Strength":
                        ReturnList = (ListToSearch.OrderBy(PlayerRushingAttemptsKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "Agility":
                        ReturnList = (ListToSearch.OrderBy(PlayerCatchesKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "Jumping":
                        ReturnList = (ListToSearch.OrderBy(PlayerFieldGoalsAttemptedKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "Arm":
                        ReturnList = (ListToSearch.OrderBy(PlayerGameTacklesKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    // Only the SortBySeason forms reach the season-yards orderings here; the short
                    // aliases fall through to the default case and throw.
                    case "SortBySeasonPassingYds":
                        ReturnList = (ListToSearch.OrderBy(PlayerSeasonPassingYardsKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "SortBySeasonRushingYds":
                        ReturnList = (ListToSearch.OrderBy(PlayerSeasonRushingYardsKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "RunBlock":
                        ReturnList = (ListToSearch.OrderBy(PlayerSeasonReceivingYardsKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "PassBlock":
                        ReturnList = (ListToSearch.OrderBy(PlayerSeasonTacklesKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "PassRush":
                        ReturnList = (ListToSearch.OrderBy(PlayerSeasonSacksKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "RunDefense":
                        ReturnList = (ListToSearch.OrderBy(PlayerSeasonSafetiesKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "Tackle":
                        ReturnList = (ListToSearch.OrderBy(PlayerSeasonInterceptionsKey).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    default:
                        // This matches the descending branch's error, so the caller sees the same
                        // exception type either way.
                        throw new Exception("Team->GetPlayersSortedList, Unable to Get Sorted List: " + SortBy);
                }
            }
            // The result is a fresh List, so reordering or editing it does not affect
            // ListToSearch.
            return ReturnList;
        }

        // Key selectors of the sorts above.
        private static int PlayerInjurySeverityKey(Player a) { return a.InjurySeverity; }
        /// <summary>
        /// These selectors read per-game counters from GameStats. Sorting by one of them ranks
        /// players by the current game's figures only.
        /// </summary>
        private static int PlayerPassingAttemptsKey(Player a) { return a.GameStats.PassingAttempts; }
        private static int PlayerRushingAttemptsKey(Player a) { return a.GameStats.RushingAttempts; }
        private static int PlayerCatchesKey(Player a) { return a.GameStats.Catches; }
        private static int PlayerFieldGoalsAttemptedKey(Player a) { return a.GameStats.FGAttempted; }
        private static int PlayerGameTacklesKey(Player a) { return a.GameStats.Tackles; }
        /// <summary>
        /// These selectors read running totals from SeasonStats rather than per-game figures.
        /// </summary>
        private static int PlayerSeasonPassingYardsKey(Player a) { return a.SeasonStats.PassingYards; }
        private static int PlayerSeasonRushingYardsKey(Player a) { return a.SeasonStats.RushingYards; }
        private static int PlayerSeasonReceivingYardsKey(Player a) { return a.SeasonStats.ReceivingYards; }
        private static int PlayerSeasonTacklesKey(Player a) { return a.SeasonStats.Tackles; }
        private static int PlayerSeasonSacksKey(Player a) { return a.SeasonStats.Sacks; }
        private static int PlayerSeasonSafetiesKey(Player a) { return a.SeasonStats.Safeties; }
        private static int PlayerSeasonInterceptionsKey(Player a) { return a.SeasonStats.Interceptions; }
    }
}
