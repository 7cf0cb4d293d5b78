/*
 * Builds a sorted list of the league's team and draft players for a requested view string.
 * GetSortedPlayers first adjusts the view string, then maps it through a 19-entry table of
 * StringTable keys to a sort index. The view's suffix picks one of two switch statements, and each
 * uses its own family of accessors. Apart from the name sorts, each case orders by one key
 * descending and breaks ties by last name, then first name. For the view mapped to index 17 with
 * inPablo set, a SeasonCapture gets a cutoff taken from the highest season passing attempts, and
 * any exception inside the sorting stage yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PFS
{
    public sealed partial class League
    {
        /// <summary>
        /// Returns a new list and never the source collection. viewingType must not be null,
        /// because the EndsWith call at the top runs outside the try block and a
        /// NullReferenceException would reach the caller.
        /// </summary>
        public List<Player> GetSortedPlayers(string viewingType, bool inPablo)
        {
            // A null or empty player source gives a fresh empty list. This also guarantees that
            // the Max call further down never runs on an empty sequence, which would throw.
            if (GetTeamAndDraftPlayers() == null || GetTeamAndDraftPlayers().Count == 0)
            {
                return new List<Player>();
            }
            // When the view ends with this StringTable suffix, a second StringTable string is
            // appended. The lengthened string is what the EndsWith test and the dictionary lookups
            // below see.
            if (viewingType.EndsWith(StringTable.efe(805540156)))
            {
                viewingType = viewingType + StringTable.efe(805540137);
            }
            // Starts empty and is only reassigned after a whole query, ToList included, has
            // finished. Every exception caught below therefore leaves this empty list as the
            // result.
            List<Player> TopPlayers = new List<Player>();
            try
            {
                // Shared by both index-17 cases, which pass it to HasPassingAttempts as their
                // filter. Season stays 0 unless the inPablo block below sets it.
                SeasonCapture seasonCapture = new SeasonCapture();
                seasonCapture.Season = 0;
                if (inPablo)
                {
                    // Replace removes every occurrence of the StringTable substring, not only a
                    // trailing one. This is the same stripping the suffixed branch does before its
                    // lookup, so eeeewww matches the key that branch will resolve.
                    string eeeewww = viewingType.Replace(StringTable.efe(805540119), String.Empty);
                    // The key compared here is the one registered for index 17, so the cutoff is
                    // computed only for that view.
                    if (eeeewww == StringTable.efe(805561229))
                    {
                        // Scans the whole player list once more to find the largest season
                        // passing-attempt count. The emptiness check at the top means Max always
                        // has at least one element.
                        int maxPassingAttempts = GetTeamAndDraftPlayers().Max(x => GetSeasonPassingAttempts(x));
                        // The cast truncates toward zero rather than rounding. For example, a
                        // maximum of 401 attempts gives 401 × 0.65 = 260.65, which is stored as
                        // 260, and a maximum of 1 gives 0.65, which is stored as 0.
                        seasonCapture.Season = (int)(maxPassingAttempts * 0.65);
                    }
                }
                // The capacity of 19 matches the 19 entries added below. Add throws
                // ArgumentException if two StringTable keys resolve to the same string; the catch
                // absorbs it and the method returns an empty list.
                Dictionary<string, int> sortTypeIndexes = new Dictionary<string, int>(19);
                sortTypeIndexes.Add(StringTable.efe(805512237), 0);
                sortTypeIndexes.Add(StringTable.efe(805503941), 1);
                sortTypeIndexes.Add(StringTable.efe(805540217), 2);
                sortTypeIndexes.Add(StringTable.efe(805540203), 3);
                sortTypeIndexes.Add(StringTable.efe(805540190), 4);
                sortTypeIndexes.Add(StringTable.efe(805540030), 5);
                sortTypeIndexes.Add(StringTable.efe(805539998), 6);
                sortTypeIndexes.Add(StringTable.efe(805539974), 7);
                sortTypeIndexes.Add(StringTable.efe(805540066), 8);
                sortTypeIndexes.Add(StringTable.efe(805539892), 9);
                sortTypeIndexes.Add(StringTable.efe(805539861), 10);
                sortTypeIndexes.Add(StringTable.efe(805539954), 11);
                sortTypeIndexes.Add(StringTable.efe(805539925), 12);
                sortTypeIndexes.Add(StringTable.efe(805540799), 13);
                sortTypeIndexes.Add(StringTable.efe(805540743), 14);
                sortTypeIndexes.Add(StringTable.efe(805540775), 15);
                sortTypeIndexes.Add(StringTable.efe(805561325), 16);
                sortTypeIndexes.Add(StringTable.efe(805561229), 17);
                sortTypeIndexes.Add(StringTable.efe(805561281), 18);
                // Receives the position of the view string in the table, from 0 to 18, or -1 when
                // the string is not found.
                int index;
                // The suffix decides which accessor family sorts the list: the plain-named getters
                // here, or the "Second"-suffixed ones in the else branch.
                if (viewingType.EndsWith(StringTable.efe(805540132)))
                {
                    // The lookup uses the view with all occurrences of the StringTable substring
                    // removed. A miss becomes -1, which falls to the default case.
                    if (!sortTypeIndexes.TryGetValue(viewingType.Replace(StringTable.efe(805540119), String.Empty), out index))
                    {
                        index = -1;
                    }
                    switch (index)
                    {
                        case 0:
                            // Unlike the else branch, this name sort runs descending and has no
                            // tie-break.
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetPlayerName(x)).ToList();
                            break;
                        case 1:
                            // Each later sort uses its own pair of tie-break accessors.
                            // OrderByDescending and ThenBy are stable, so players equal on all
                            // three keys keep their source order.
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetPosition(x)).ThenBy(x => GetLastName(x)).ThenBy(x => GetFirstName(x)).ToList();
                            break;
                        case 2:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetPlayerValueSecond(x)).ThenBy(x => GetLastNameBeforeInjurySeverity(x)).ThenBy(x => GetFirstNameBeforeInjurySeverity(x)).ToList();
                            break;
                        case 3:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetInjurySeverity(x)).ThenBy(x => GetLastNameBeforeGamePassingAttempts(x)).ThenBy(x => GetFirstNameBeforeGamePassingAttempts(x)).ToList();
                            break;
                        case 4:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetGamePassingAttempts(x)).ThenBy(x => GetLastNameBeforeGameRushingAttempts(x)).ThenBy(x => GetFirstNameBeforeGameRushingAttempts(x)).ToList();
                            break;
                        case 5:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetGameRushingAttempts(x)).ThenBy(x => GetLastNameBeforeGameCatches(x)).ThenBy(x => GetFirstNameBeforeGameCatches(x)).ToList();
                            break;
                        case 6:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetGameCatches(x)).ThenBy(x => GetLastNameBeforeGameFieldGoalAttempts(x)).ThenBy(x => GetFirstNameBeforeGameFieldGoalAttempts(x)).ToList();
                            break;
                        case 7:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetGameFieldGoalAttempts(x)).ThenBy(x => GetLastNameBeforeGameTackles(x)).ThenBy(x => GetFirstNameBeforeGameTackles(x)).ToList();
                            break;
                        case 8:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetGameTackles(x)).ThenBy(x => GetLastNameBeforeSeasonPassingYards(x)).ThenBy(x => GetFirstNameBeforeSeasonPassingYards(x)).ToList();
                            break;
                        case 9:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetSeasonPassingYards(x)).ThenBy(x => GetLastNameBeforeSeasonRushingYards(x)).ThenBy(x => GetFirstNameBeforeSeasonRushingYards(x)).ToList();
                            break;
                        case 10:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetSeasonRushingYards(x)).ThenBy(x => GetLastNameBeforeSeasonReceivingYards(x)).ThenBy(x => GetFirstNameBeforeSeasonReceivingYards(x)).ToList();
                            break;
                        case 11:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetSeasonReceivingYards(x)).ThenBy(x => GetLastNameBeforeSeasonTackles(x)).ThenBy(x => GetFirstNameBeforeSeasonTackles(x)).ToList();
                            break;
                        case 12:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetSeasonTackles(x)).ThenBy(x => GetLastNameBeforeSeasonSacks(x)).ThenBy(x => GetFirstNameBeforeSeasonSacks(x)).ToList();
                            break;
                        case 13:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetSeasonSacks(x)).ThenBy(x => GetLastNameBeforeSeasonSafeties(x)).ThenBy(x => GetFirstNameBeforeSeasonSafeties(x)).ToList();
                            break;
                        case 14:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetSeasonSafeties(x)).ThenBy(x => GetLastNameBeforeSeasonInterceptions(x)).ThenBy(x => GetFirstNameBeforeSeasonInterceptions(x)).ToList();
                            break;
                        case 15:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetSeasonInterceptions(x)).ThenBy(x => GetLastNameBeforeSeasonPassingTouchdowns(x)).ThenBy(x => GetFirstNameBeforeSeasonPassingTouchdowns(x)).ToList();
                            break;
                        case 16:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetSeasonPassingTouchdowns(x)).ThenBy(x => GetLastNameBeforeSeasonPassingRating(x)).ThenBy(x => GetFirstNameBeforeSeasonPassingRating(x)).ToList();
                            break;
                        case 17:
                            // This is the only case in this branch that filters before sorting.
                            // Players for whom HasPassingAttempts returns false are left out, so
                            // the list can be shorter than the source.
                            TopPlayers = GetTeamAndDraftPlayers().Where(x => seasonCapture.HasPassingAttempts(x)).OrderByDescending(x => GetSeasonPassingRating(x)).ThenBy(x => GetLastNameBeforeIsNotQuarterback(x)).ThenBy(x => GetFirstNameBeforeIsNotQuarterback(x)).ToList();
                            break;
                        case 18:
                            // Only players for whom IsNotQuarterback returns true are kept, and
                            // they are then ranked by season points.
                            TopPlayers = GetTeamAndDraftPlayers().Where(x => IsNotQuarterback(x)).OrderByDescending(x => GetSeasonPoints(x)).ThenBy(x => GetLastNameBeforePlayerNameSecond(x)).ThenBy(x => GetFirstNameBeforePlayerNameSecond(x)).ToList();
                            break;
                        // An unknown view string throws here, but the catch below turns it into an
                        // empty result. Callers cannot tell an unknown view from a league with no
                        // players.
                        default: throw new Exception(StringTable.efe(805540832) + viewingType);
                    }
                }
                else
                {
                    // This branch looks up the raw view string without stripping, so a view that
                    // only matches after stripping falls to the default case.
                    if (!sortTypeIndexes.TryGetValue(viewingType, out index))
                    {
                        index = -1;
                    }
                    switch (index)
                    {
                        case 0:
                            // Name order here is ascending and has no tie-break, the reverse of
                            // case 0 in the suffixed branch.
                            TopPlayers = GetTeamAndDraftPlayers().OrderBy(x => GetPlayerNameSecond(x)).ToList();
                            break;
                        case 1:
                            // From here on the cases have the same shape as the suffixed branch,
                            // but every key and tie-break goes through the "Second" accessors.
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetPositionSecond(x)).ThenBy(x => GetLastNameBeforePlayerValueThird(x)).ThenBy(x => GetFirstNameBeforePlayerValueThird(x)).ToList();
                            break;
                        case 2:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetPlayerValueThird(x)).ThenBy(x => GetLastNameBeforeInjurySeveritySecond(x)).ThenBy(x => GetFirstNameBeforeInjurySeveritySecond(x)).ToList();
                            break;
                        case 3:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetInjurySeveritySecond(x)).ThenBy(x => GetLastNameBeforeGamePassingAttemptsSecond(x)).ThenBy(x => GetFirstNameBeforeGamePassingAttemptsSecond(x)).ToList();
                            break;
                        case 4:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetGamePassingAttemptsSecond(x)).ThenBy(x => GetLastNameBeforeGameRushingAttemptsSecond(x)).ThenBy(x => GetFirstNameBeforeGameRushingAttemptsSecond(x)).ToList();
                            break;
                        case 5:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetGameRushingAttemptsSecond(x)).ThenBy(x => GetLastNameBeforeGameCatchesSecond(x)).ThenBy(x => GetFirstNameBeforeGameCatchesSecond(x)).ToList();
                            break;
                        case 6:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetGameCatchesSecond(x)).ThenBy(x => GetLastNameBeforeGameFieldGoalAttemptsSecond(x)).ThenBy(x => GetFirstNameBeforeGameFieldGoalAttemptsSecond(x)).ToList();
                            break;
                        case 7:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetGameFieldGoalAttemptsSecond(x)).ThenBy(x => GetLastNameBeforeGameTacklesSecond(x)).ThenBy(x => GetFirstNameBeforeGameTacklesSecond(x)).ToList();
                            break;
                        case 8:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetGameTacklesSecond(x)).ThenBy(x => GetLastNameBeforeSeasonPassingYardsSecond(x)).ThenBy(x => GetFirstNameBeforeSeasonPassingYardsSecond(x)).ToList();
                            break;
                        case 9:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetSeasonPassingYardsSecond(x)).ThenBy(x => GetLastNameBeforeSeasonRushingYardsSecond(x)).ThenBy(x => GetFirstNameBeforeSeasonRushingYardsSecond(x)).ToList();
                            break;
                        case 10:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetSeasonRushingYardsSecond(x)).ThenBy(x => GetLastNameBeforeSeasonReceivingYardsSecond(x)).ThenBy(x => GetFirstNameBeforeSeasonReceivingYardsSecond(x)).ToList();
                            break;
                        case 11:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetSeasonReceivingYardsSecond(x)).ThenBy(x => GetLastNameBeforeSeasonTacklesSecond(x)).ThenBy(x => GetFirstNameBeforeSeasonTacklesSecond(x)).ToList();
                            break;
                        case 12:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetSeasonTacklesSecond(x)).ThenBy(x => GetLastNameBeforeSeasonSacksSecond(x)).ThenBy(x => GetFirstNameBeforeSeasonSacksSecond(x)).ToList();
                            break;
                        case 13:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetSeasonSacksSecond(x)).ThenBy(x => GetLastNameBeforeSeasonSafetiesSecond(x)).ThenBy(x => GetFirstNameBeforeSeasonSafetiesSecond(x)).ToList();
                            break;
                        case 14:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetSeasonSafetiesSecond(x)).ThenBy(x => GetLastNameBeforeSeasonInterceptionsSecond(x)).ThenBy(x => GetFirstNameBeforeSeasonInterceptionsSecond(x)).ToList();
                            break;
                        case 15:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetSeasonInterceptionsSecond(x)).ThenBy(x => GetLastNameBeforeSeasonPassingTouchdownsSecond(x)).ThenBy(x => GetFirstNameBeforeSeasonPassingTouchdownsSecond(x)).ToList();
                            break;
                        case 16:
                            TopPlayers = GetTeamAndDraftPlayers().OrderByDescending(x => GetSeasonPassingTouchdownsSecond(x)).ThenBy(x => GetLastNameBeforeSeasonPassingRatingSecond(x)).ThenBy(x => GetFirstNameBeforeSeasonPassingRatingSecond(x)).ToList();
                            break;
                        case 17:
                            // This mirrors case 17 above but filters through HasPassingAttempts and the "Second"
                            // rating accessor. It uses the same seasonCapture, whose Season is 0
                            // whenever the inPablo threshold was not set.
                            TopPlayers = GetTeamAndDraftPlayers().Where(x => seasonCapture.HasPassingAttempts(x)).OrderByDescending(x => GetSeasonPassingRatingSecond(x)).ThenBy(x => GetLastNameBeforeIsNotQuarterbackSecond(x)).ThenBy(x => GetFirstNameBeforeIsNotQuarterbackSecond(x)).ToList();
                            break;
                        case 18:
                            // This filters with IsNotQuarterbackSecond and ranks by
                            // GetSeasonPointsSecond, so the result can hold fewer players than the
                            // source.
                            TopPlayers = GetTeamAndDraftPlayers().Where(x => IsNotQuarterbackSecond(x)).OrderByDescending(x => GetSeasonPointsSecond(x)).ThenBy(x => GetLastNameBeforePlayerNameThird(x)).ThenBy(x => GetFirstNameBeforePlayerNameThird(x)).ToList();
                            break;
                        // Builds the same message as the other default case and is likewise
                        // swallowed by the catch.
                        default: throw new Exception(StringTable.efe(805540832) + viewingType);
                    }
                }
            }
            catch (Exception ex) { }
            // Either the fully sorted list or the empty list from initialization; the method never
            // returns null.
            return TopPlayers;
        }
    }
}
