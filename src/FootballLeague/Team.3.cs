using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace PFS
{
    public partial class Team
    {
        /// <summary>
        /// Returns a new list; ListToSearch itself is never reordered. An empty input gives an
        /// empty list. SortBy must not be null, since its methods are called before any check.
        /// </summary>
        public static List<Player> GetPlayersSortedList(string SortBy, List<Player> ListToSearch)
        {
            if (SortBy.EndsWith("s"))
            {
                SortBy = SortBy + "";
            }

            // Every case below either assigns this or throws, so a returned list is never null.
            List<Player> ReturnList = null;

            if (SortBy.EndsWith(StringTable.GetAsEnglish(805540132)))
            {
                switch (SortBy.Replace(StringTable.GetAsEnglish(805540132), string.Empty))
                {
                    // The Name case sorts on one key only. Players whose keys are equal keep their
                    // input order, because LINQ OrderBy is stable.
                    case "Name":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerNameFilter).ToList());
                        break;
                    case StringTable.TokenPrefix + "805503941":
                        // Every case after Name follows the same pattern. It sorts on the chosen
                        // key, then on last name and then on first name, so that players who tie
                        // on the key come out in a fixed order. Example: two players with the same
                        // key value, Smith and Adams, come out as Adams then Smith. If either
                        // ThenBy is dropped, ties fall back to input order.
                        ReturnList = (ListToSearch.OrderByDescending(PositionKey).ThenBy(LastNameOf).ThenBy(FirstNameOf).ToList());
                        break;
                    case "Overall":
                        // The case label is the public sort name, and the key selector is what is
                        // actually compared. If a sort name is added, renamed or repointed, change
                        // it in both switches so the two branches stay matched.
                        ReturnList = (ListToSearch.OrderByDescending(PlayerValueKey).ThenBy(LastNameSort).ThenBy(FirstNameSort).ToList());
                        break;
                    case "Weight":
                        ReturnList = (ListToSearch.OrderByDescending(DraftValueOf).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "SheetAll":
                    case StringTable.TokenPrefix + "805562957":
                        ReturnList = (ListToSearch.OrderByDescending(SalaryOf).ThenBy(LastNameFilter).ThenBy(FirstNameFilter).ToList());
                        break;
                    case "Injury":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerInjurySeverityKey1).ThenBy(PlayerLastNameKey1).ThenBy(PlayerFirstNameKey1).ToList());
                        break;
                    case "YearsPro":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerPassingAttemptsKey1).ThenBy(PlayerLastNameKey2).ThenBy(PlayerFirstNameKey2).ToList());
                        break;
                    case "Strength":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerRushingAttemptsKey1).ThenBy(PlayerLastNameKey3).ThenBy(PlayerFirstNameKey3).ToList());
                        break;
                    case "Agility":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerCatchesKey1).ThenBy(PlayerLastNameKey4).ThenBy(PlayerFirstNameKey4).ToList());
                        break;
                    case "Jumping":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerFieldGoalsAttemptedKey1).ThenBy(PlayerLastNameKey5).ThenBy(PlayerFirstNameKey5).ToList());
                        break;
                    case "Arm":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerGameTacklesKey1).ThenBy(PlayerLastNameKey6).ThenBy(PlayerFirstNameKey6).ToList());
                        break;
                    case "Passing":
                    case "SortBySeasonPassingYds":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerSeasonPassingYardsKey1).ThenBy(PlayerLastNameKey7).ThenBy(PlayerFirstNameKey7).ToList());
                        break;
                    case "Rushing":
                    case "SortBySeasonRushingYds":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerSeasonRushingYardsKey1).ThenBy(PlayerLastNameKey8).ThenBy(PlayerFirstNameKey8).ToList());
                        break;
                    case "Receivings":
                    case "SortBySeasonReceivingYds":
                    case "RunBlock":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerSeasonReceivingYardsKey1).ThenBy(PlayerLastNameKey9).ThenBy(PlayerFirstNameKey9).ToList());
                        break;
                    case "PassBlock":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerSeasonTacklesKey1).ThenBy(PlayerLastNameKey10).ThenBy(PlayerFirstNameKey10).ToList());
                        break;
                    case "PassRush":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerSeasonSacksKey1).ThenBy(PlayerLastNameKey11).ThenBy(PlayerFirstNameKey11).ToList());
                        break;
                    case "RunDefense":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerSeasonSafetiesKey1).ThenBy(PlayerLastNameKey12).ThenBy(PlayerFirstNameKey12).ToList());
                        break;
                    case "Tackle":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerSeasonInterceptionsKey1).ThenBy(PlayerLastNameKey13).ThenBy(PlayerFirstNameKey13).ToList());
                        break;
                    // Any name not listed above, including an empty one, ends here. The exception
                    // message carries SortBy as it stands at this point, after the adjustments
                    // made above, not the caller's original string.
                    default:
                        throw new Exception("Team->GetPlayersSortedList, Unable to Get Sorted List: " + SortBy);
                }
            }
            else
            {
                // This switch matches the first one case for case but sorts ascending with
                // OrderBy. Its labels are compared against SortBy exactly as it stands, and string
                // switch matching is case-sensitive.
                switch (SortBy)
                {
                    case "Name":
                        // As in the descending branch, Name has no tie-breaking keys.
                        ReturnList = (ListToSearch.OrderBy(PlayerFullNameKey).ToList());
                        break;
                    case StringTable.TokenPrefix + "805503941":
                        ReturnList = (ListToSearch.OrderBy(PlayerPositionKey1).ThenBy(PlayerLastNameKey14).ThenBy(PlayerFirstNameKey14).ToList());
                        break;
                    case "Overall":
                        ReturnList = (ListToSearch.OrderBy(PlayerValueKey2).ThenBy(PlayerLastNameKey15).ThenBy(PlayerFirstNameKey15).ToList());
                        break;
                    case "Weight":
                        ReturnList = (ListToSearch.OrderBy(PlayerDraftValueKey).ThenBy(PlayerLastNameKey16).ThenBy(PlayerFirstNameKey16).ToList());
                        break;
                    case "SheetAll":
                    case StringTable.TokenPrefix + "805562957":
                        ReturnList = (ListToSearch.OrderBy(PlayerSalaryKey1).ThenBy(PlayerLastNameKey17).ThenBy(PlayerFirstNameKey17).ToList());
                        break;
                    case "Injury":
                        ReturnList = (ListToSearch.OrderBy(PlayerInjurySeverityKey2).ThenBy(PlayerLastNameKey18).ThenBy(PlayerFirstNameKey18).ToList());
                        break;
                    case "YearsPro":
                        ReturnList = (ListToSearch.OrderBy(PlayerPassingAttemptsKey2).ThenBy(PlayerLastNameKey19).ThenBy(PlayerFirstNameKey19).ToList());
                        break;
                    case "Strength":
                        ReturnList = (ListToSearch.OrderBy(PlayerRushingAttemptsKey2).ThenBy(PlayerLastNameKey20).ThenBy(PlayerFirstNameKey20).ToList());
                        break;
                    case "Agility":
                        ReturnList = (ListToSearch.OrderBy(PlayerCatchesKey2).ThenBy(PlayerLastNameKey21).ThenBy(PlayerFirstNameKey21).ToList());
                        break;
                    case "Jumping":
                        ReturnList = (ListToSearch.OrderBy(PlayerFieldGoalsAttemptedKey2).ThenBy(PlayerLastNameKey22).ThenBy(PlayerFirstNameKey22).ToList());
                        break;
                    case "Arm":
                        ReturnList = (ListToSearch.OrderBy(PlayerGameTacklesKey2).ThenBy(PlayerLastNameKey23).ThenBy(PlayerFirstNameKey23).ToList());
                        break;
                    case "SortBySeasonPassingYds":
                        ReturnList = (ListToSearch.OrderBy(PlayerSeasonPassingYardsKey2).ThenBy(PlayerLastNameKey24).ThenBy(PlayerFirstNameKey24).ToList());
                        break;
                    case "SortBySeasonRushingYds":
                        ReturnList = (ListToSearch.OrderBy(PlayerSeasonRushingYardsKey2).ThenBy(PlayerLastNameKey25).ThenBy(PlayerFirstNameKey25).ToList());
                        break;
                    case "RunBlock":
                        ReturnList = (ListToSearch.OrderBy(PlayerSeasonReceivingYardsKey2).ThenBy(PlayerLastNameKey26).ThenBy(PlayerFirstNameKey26).ToList());
                        break;
                    case "PassBlock":
                        ReturnList = (ListToSearch.OrderBy(PlayerSeasonTacklesKey2).ThenBy(PlayerLastNameKey27).ThenBy(PlayerFirstNameKey27).ToList());
                        break;
                    case "PassRush":
                        ReturnList = (ListToSearch.OrderBy(PlayerSeasonSacksKey2).ThenBy(PlayerLastNameKey28).ThenBy(PlayerFirstNameKey28).ToList());
                        break;
                    case "RunDefense":
                        ReturnList = (ListToSearch.OrderBy(PlayerSeasonSafetiesKey2).ThenBy(PlayerLastNameKey29).ThenBy(PlayerFirstNameKey29).ToList());
                        break;
                    case "Tackle":
                        ReturnList = (ListToSearch.OrderBy(PlayerSeasonInterceptionsKey2).ThenBy(PlayerLastNameKey30).ThenBy(PlayerFirstNameKey30).ToList());
                        break;
                    // The message text is the same as in the descending branch, so the text alone
                    // does not show which branch threw.
                    default:
                        throw new Exception("Team->GetPlayersSortedList, Unable to Get Sorted List: " + SortBy);
                }
            }
            // ToList has already run the sort, so the list returned holds fixed results. Later
            // changes to ListToSearch do not affect it.
            return ReturnList;
        }

        // Key selectors of the sorts above, one per use.
        private static string PlayerFullNameKey(Player a) { return a.PlayerName; }
        private static Enums.Position PlayerPositionKey1(Player a) { return a.Position; }
        private static double PlayerValueKey2(Player a) { return a.PlayerValue; }
        private static double PlayerDraftValueKey(Player a) { return a.DraftPlayerValue(a.TeamID); }
        private static double PlayerSalaryKey1(Player a) { return a.Salary; }
        private static int PlayerInjurySeverityKey1(Player a) { return a.InjurySeverity; }
        private static int PlayerInjurySeverityKey2(Player a) { return a.InjurySeverity; }
        private static int PlayerPassingAttemptsKey1(Player a) { return a.GameStats.PassingAttempts; }
        private static int PlayerPassingAttemptsKey2(Player a) { return a.GameStats.PassingAttempts; }
        private static int PlayerRushingAttemptsKey1(Player a) { return a.GameStats.RushingAttempts; }
        private static int PlayerRushingAttemptsKey2(Player a) { return a.GameStats.RushingAttempts; }
        private static int PlayerCatchesKey1(Player a) { return a.GameStats.Catches; }
        private static int PlayerCatchesKey2(Player a) { return a.GameStats.Catches; }
        private static int PlayerFieldGoalsAttemptedKey1(Player a) { return a.GameStats.FGAttempted; }
        private static int PlayerFieldGoalsAttemptedKey2(Player a) { return a.GameStats.FGAttempted; }
        private static int PlayerGameTacklesKey1(Player a) { return a.GameStats.Tackles; }
        private static int PlayerGameTacklesKey2(Player a) { return a.GameStats.Tackles; }
        private static int PlayerSeasonPassingYardsKey1(Player a) { return a.SeasonStats.PassingYards; }
        private static int PlayerSeasonPassingYardsKey2(Player a) { return a.SeasonStats.PassingYards; }
        private static int PlayerSeasonRushingYardsKey1(Player a) { return a.SeasonStats.RushingYards; }
        private static int PlayerSeasonRushingYardsKey2(Player a) { return a.SeasonStats.RushingYards; }
        private static int PlayerSeasonReceivingYardsKey1(Player a) { return a.SeasonStats.ReceivingYards; }
        private static int PlayerSeasonReceivingYardsKey2(Player a) { return a.SeasonStats.ReceivingYards; }
        private static int PlayerSeasonTacklesKey1(Player a) { return a.SeasonStats.Tackles; }
        private static int PlayerSeasonTacklesKey2(Player a) { return a.SeasonStats.Tackles; }
        private static int PlayerSeasonSacksKey1(Player a) { return a.SeasonStats.Sacks; }
        private static int PlayerSeasonSacksKey2(Player a) { return a.SeasonStats.Sacks; }
        private static int PlayerSeasonSafetiesKey1(Player a) { return a.SeasonStats.Safeties; }
        private static int PlayerSeasonSafetiesKey2(Player a) { return a.SeasonStats.Safeties; }
        private static int PlayerSeasonInterceptionsKey1(Player a) { return a.SeasonStats.Interceptions; }
        private static int PlayerSeasonInterceptionsKey2(Player a) { return a.SeasonStats.Interceptions; }
        private static string PlayerLastNameKey1(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey1(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey2(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey2(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey3(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey3(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey4(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey4(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey5(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey5(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey6(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey6(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey7(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey7(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey8(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey8(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey9(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey9(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey10(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey10(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey11(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey11(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey12(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey12(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey13(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey13(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey14(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey14(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey15(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey15(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey16(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey16(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey17(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey17(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey18(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey18(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey19(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey19(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey20(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey20(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey21(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey21(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey22(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey22(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey23(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey23(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey24(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey24(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey25(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey25(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey26(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey26(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey27(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey27(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey28(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey28(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey29(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey29(Player a) { return a.FirstName; }
        private static string PlayerLastNameKey30(Player a) { return a.LastName; }
        private static string PlayerFirstNameKey30(Player a) { return a.FirstName; }
    }
}
