using System;
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace FootballLeague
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

            if (SortBy.EndsWith(""))
            {
                switch (SortBy.Replace("", string.Empty))
                {
                    // The Name case sorts on one key only. Players whose keys are equal keep their
                    // input order, because LINQ OrderBy is stable.
                    case "Name":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerNameFilter).ToList());
                        break;
                    case "Position":
                        // Every case after Name follows the same pattern. It sorts on the chosen
                        // key, then on last name and then on first name, so that players who tie
                        // on the key come out in a fixed order. Example: two players with the same
                        // key value, Smith and Adams, come out as Adams then Smith. If either
                        // ThenBy is dropped, ties fall back to input order.
                        ReturnList = (ListToSearch.OrderByDescending(PositionKey).ThenBy(LastNameOf).ThenBy(FirstNameOf).ToList());
                        break;
                    case "Height":
                        // The case label is the public sort name, and the key selector is what is
                        // actually compared. If a sort name is added, renamed or repointed, change
                        // it in both switches so the two branches stay matched.
                        ReturnList = (ListToSearch.OrderByDescending(PlayerValueKey).ThenBy(LastNameSort).ThenBy(FirstNameSort).ToList());
                        break;
                    case "Weight":
                        ReturnList = (ListToSearch.OrderByDescending(DraftValueOf).ThenBy(LastNameKey).ThenBy(FirstNameKey).ToList());
                        break;
                    case "Speed":
                        ReturnList = (ListToSearch.OrderByDescending(SalaryOf).ThenBy(LastNameFilter).ThenBy(FirstNameFilter).ToList());
                        break;
                    case "Age":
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
                    case "RouteRunning":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerSeasonPassingYardsKey1).ThenBy(PlayerLastNameKey7).ThenBy(PlayerFirstNameKey7).ToList());
                        break;
                    case "Catching":
                        ReturnList = (ListToSearch.OrderByDescending(PlayerSeasonRushingYardsKey1).ThenBy(PlayerLastNameKey8).ThenBy(PlayerFirstNameKey8).ToList());
                        break;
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
                    case "Position":
                        ReturnList = (ListToSearch.OrderBy(PlayerPositionKey1).ThenBy(PlayerLastNameKey14).ThenBy(PlayerFirstNameKey14).ToList());
                        break;
                    case "Height":
                        ReturnList = (ListToSearch.OrderBy(PlayerValueKey2).ThenBy(PlayerLastNameKey15).ThenBy(PlayerFirstNameKey15).ToList());
                        break;
                    case "Weight":
                        ReturnList = (ListToSearch.OrderBy(PlayerDraftValueKey).ThenBy(PlayerLastNameKey16).ThenBy(PlayerFirstNameKey16).ToList());
                        break;
                    case "Speed":
                        ReturnList = (ListToSearch.OrderBy(PlayerSalaryKey1).ThenBy(PlayerLastNameKey17).ThenBy(PlayerFirstNameKey17).ToList());
                        break;
                    case "Age":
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
                    case "RouteRunning":
                        ReturnList = (ListToSearch.OrderBy(PlayerSeasonPassingYardsKey2).ThenBy(PlayerLastNameKey24).ThenBy(PlayerFirstNameKey24).ToList());
                        break;
                    case "Catching":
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
    }
}
