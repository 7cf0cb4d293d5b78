/*
 * Builds one fixed regular season for a league of two conferences with three divisions each by
 * clearing the schedule's season state and then appending a hard-coded list of 196 games. Games
 * never name teams directly: each side is a division read from SessionState.CurrentLeague plus a
 * slot number resolved through FindTeamInDivision, so the schedule follows whichever teams occupy
 * those slots. Games are appended in week order, 14 games for each of weeks 1 through 14. Within
 * each week every one of the 28 division slots appears exactly once. Only after the last game is
 * added does TallyTeamHomeAwayGames run, with the league argument and 14.
 */
namespace PFS
{
    using System.Collections.Generic;

    public sealed partial class Schedule
    {
        /// <summary>
        /// Call order inside this method matters: the Set calls must come before the first Add so
        /// games land in a fresh list, and the tally must come after the last Add so it sees all
        /// 196 games. Slot numbers used are 1 to 5 for A1, A2, B1 and B3 but only 1 to 4 for A3 and
        /// B2, so the league must offer at least that many slots in each. That gives 5 + 5 + 4 = 14
        /// slots per conference, 28 in all, which is why each week holds 14 games.
        /// </summary>
        private void BuildCustom28Team14GameSchedule(int season, League league)
        {
            // Nothing later in this method reads the season back; it is stored first so the
            // schedule carries the number alongside the games built below.
            this.SetSeason(season);
            // Every Add below goes to whatever list GetGames returns, so this fresh list is what
            // keeps a rebuild from stacking a second copy of the season on top of games from an
            // earlier call.
            this.SetGames(new List<Game>());
            // Nine playoff Game objects are made by CreateInstances with an empty argument array;
            // the cast succeeds only if the returned array really is a Game[] at runtime,
            // otherwise it throws InvalidCastException. This method fills none of them, as every
            // game added below is a regular-season game.
            this.SetPlayoffGames((Game[]) GameDataUtilities.CreateInstances(9, typeof(Game), new object[0]));
            // The player-of-week lists and both all-star lists are replaced with empty lists and
            // this method adds nothing to them, so a new season always starts with no awards
            // recorded.
            this.SetOffensivePlayerOfWeek(new List<int>());
            this.SetDefensivePlayerOfWeek(new List<int>());
            this.SetAfcProBowl(new List<int>());
            this.SetNfcProBowl(new List<int>());
            // Divisions come from SessionState.CurrentLeague, not from the league parameter, which
            // is used only by the tally at the end; if the two differ, games and tally refer to
            // different leagues. Conference 0 supplies the three A divisions and conference 1 the
            // three B divisions, so both conferences need at least three divisions. Each local is
            // fetched once here and reused by every game line below.
            Division divisionA1 = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0];
            Division divisionA2 = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[1];
            Division divisionA3 = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[2];
            Division divisionB1 = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0];
            Division divisionB2 = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[1];
            Division divisionB3 = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[2];
            // Each Game takes two team lookups, the RegularSeason type and the week number as its
            // last argument; this first block of 14 is week 1. Reading down week 1, A1 shows slots
            // 1, 3, 4, 5, 2 and A3 shows 4, 1, 3, 2, so no slot is doubled or left out. Four games
            // cross conferences (B2-1/A3-3, A2-3/B1-1, B3-1/A1-5, A1-2/B1-4), leaving (14 - 4) / 2
            // = 5 games inside each conference.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 1), this.FindTeamInDivision(divisionA2, 2), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 3), this.FindTeamInDivision(divisionB1, 2), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 4), this.FindTeamInDivision(divisionA3, 1), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 1), this.FindTeamInDivision(divisionA3, 3), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 4), this.FindTeamInDivision(divisionB3, 2), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 4), this.FindTeamInDivision(divisionA3, 2), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 3), this.FindTeamInDivision(divisionB1, 1), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 4), this.FindTeamInDivision(divisionB2, 3), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 3), this.FindTeamInDivision(divisionB3, 5), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 1), this.FindTeamInDivision(divisionA1, 3), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 5), this.FindTeamInDivision(divisionA1, 4), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 1), this.FindTeamInDivision(divisionA1, 5), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 2), this.FindTeamInDivision(divisionB1, 4), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 5), this.FindTeamInDivision(divisionB2, 2), Enums.GameType.RegularSeason, 1));
            // Week 2 starts here. Because each conference has 14 slots and each must be used once
            // a week, the number of cross-conference games in a week has to be even. Here it is 2
            // (B3-3/A1-1 and A3-3/B3-4), which leaves 6 games inside conference A and 6 inside B.
            // Anyone swapping a pairing should recount these so the week still uses each slot
            // once.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 1), this.FindTeamInDivision(divisionA2, 3), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 2), this.FindTeamInDivision(divisionA1, 3), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 2), this.FindTeamInDivision(divisionB1, 1), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 2), this.FindTeamInDivision(divisionA3, 4), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 3), this.FindTeamInDivision(divisionA1, 1), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 5), this.FindTeamInDivision(divisionB1, 3), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 5), this.FindTeamInDivision(divisionB2, 3), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 2), this.FindTeamInDivision(divisionB1, 4), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 1), this.FindTeamInDivision(divisionA2, 5), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 5), this.FindTeamInDivision(divisionA1, 2), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 1), this.FindTeamInDivision(divisionB2, 2), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 3), this.FindTeamInDivision(divisionB3, 4), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 4), this.FindTeamInDivision(divisionA2, 4), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 4), this.FindTeamInDivision(divisionB3, 1), Enums.GameType.RegularSeason, 2));
            // Week 3 starts here. Reading down, A2 appears as slots 5, 4, 3, 2, 1, which is a
            // quick check that no A2 slot is doubled. Six games cross conferences, so each
            // conference has (14 - 6) / 2 = 4 games of its own, for example A2-2 against A2-1 on
            // the last line of the week.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 5), this.FindTeamInDivision(divisionA3, 2), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 5), this.FindTeamInDivision(divisionB2, 1), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 1), this.FindTeamInDivision(divisionA3, 3), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 4), this.FindTeamInDivision(divisionA2, 4), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 3), this.FindTeamInDivision(divisionA1, 4), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 2), this.FindTeamInDivision(divisionA1, 2), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 1), this.FindTeamInDivision(divisionB1, 2), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 5), this.FindTeamInDivision(divisionB1, 5), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 4), this.FindTeamInDivision(divisionA2, 3), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 1), this.FindTeamInDivision(divisionA1, 3), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 4), this.FindTeamInDivision(divisionB3, 3), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 2), this.FindTeamInDivision(divisionB1, 4), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 3), this.FindTeamInDivision(divisionB3, 1), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 2), this.FindTeamInDivision(divisionA2, 1), Enums.GameType.RegularSeason, 3));
            // Week 4 starts here with four cross-conference games, the same count as week 1:
            // A1-2/B3-4, A3-3/B3-5, A3-2/B1-4 and B1-2/A1-5. That leaves five games inside
            // conference A, among them A2-5 against A1-1 and A1-4 against A1-3. B2 uses its slots
            // 4, 1, 2, 3 in that order, all four once.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 2), this.FindTeamInDivision(divisionB3, 4), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 5), this.FindTeamInDivision(divisionB2, 4), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 3), this.FindTeamInDivision(divisionB3, 5), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 1), this.FindTeamInDivision(divisionB3, 1), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 2), this.FindTeamInDivision(divisionB1, 4), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 5), this.FindTeamInDivision(divisionA1, 1), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 3), this.FindTeamInDivision(divisionA2, 2), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 2), this.FindTeamInDivision(divisionB1, 1), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 2), this.FindTeamInDivision(divisionB2, 3), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 3), this.FindTeamInDivision(divisionB1, 3), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 4), this.FindTeamInDivision(divisionA1, 3), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 4), this.FindTeamInDivision(divisionA3, 1), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 4), this.FindTeamInDivision(divisionA2, 1), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 2), this.FindTeamInDivision(divisionA1, 5), Enums.GameType.RegularSeason, 4));
            // Week 5 starts here. The same two teams can meet more than once with their listing
            // order swapped: A1-3 against A1-1 here pairs with A1-1 against A1-3 in week 9. This
            // week has six cross-conference games, so conference A plays four games of its own:
            // A1-3/A1-1, A1-2/A1-5, A1-4/A2-2 and A2-4/A2-5.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 1), this.FindTeamInDivision(divisionB2, 4), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 3), this.FindTeamInDivision(divisionB3, 2), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 3), this.FindTeamInDivision(divisionA1, 1), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 2), this.FindTeamInDivision(divisionA3, 4), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 4), this.FindTeamInDivision(divisionB1, 5), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 3), this.FindTeamInDivision(divisionB3, 1), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 4), this.FindTeamInDivision(divisionB3, 5), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 2), this.FindTeamInDivision(divisionA1, 5), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 4), this.FindTeamInDivision(divisionA2, 2), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 3), this.FindTeamInDivision(divisionB2, 2), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 3), this.FindTeamInDivision(divisionA2, 3), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 1), this.FindTeamInDivision(divisionB2, 1), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 4), this.FindTeamInDivision(divisionA2, 5), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 1), this.FindTeamInDivision(divisionA3, 2), Enums.GameType.RegularSeason, 5));
            // Week 6 starts here. A1-4 against A1-1 here is matched by A1-1 against A1-4 in week
            // 12, the same pairing listed the other way round. Six games cross conferences,
            // including B3-5/A2-5 on the first line, which leaves four games inside each
            // conference. B3 shows slots 5, 2, 1, 4, 3 reading down.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 5), this.FindTeamInDivision(divisionA2, 5), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 2), this.FindTeamInDivision(divisionB3, 1), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 5), this.FindTeamInDivision(divisionA3, 3), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 1), this.FindTeamInDivision(divisionA3, 4), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 1), this.FindTeamInDivision(divisionA3, 1), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 5), this.FindTeamInDivision(divisionB3, 4), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 4), this.FindTeamInDivision(divisionA1, 1), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 2), this.FindTeamInDivision(divisionA1, 3), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 3), this.FindTeamInDivision(divisionA1, 2), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 2), this.FindTeamInDivision(divisionB2, 4), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 4), this.FindTeamInDivision(divisionA2, 2), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 3), this.FindTeamInDivision(divisionB1, 3), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 2), this.FindTeamInDivision(divisionB3, 3), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 1), this.FindTeamInDivision(divisionB1, 4), Enums.GameType.RegularSeason, 6));
            // Week 7 starts here with four cross-conference games (A1-2/B2-3, B3-1/A2-4,
            // B1-4/A3-3, A2-2/B1-2). That leaves five games inside conference A, such as A1-1
            // against A3-4 and A2-1 against A1-4, and five inside B. A3 uses slots 2, 1, 3, 4 in
            // that order.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 2), this.FindTeamInDivision(divisionA2, 3), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 5), this.FindTeamInDivision(divisionA3, 1), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 5), this.FindTeamInDivision(divisionB2, 2), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 2), this.FindTeamInDivision(divisionB2, 3), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 1), this.FindTeamInDivision(divisionA2, 4), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 5), this.FindTeamInDivision(divisionB2, 1), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 4), this.FindTeamInDivision(divisionA3, 3), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 3), this.FindTeamInDivision(divisionA1, 5), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 2), this.FindTeamInDivision(divisionB1, 2), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 3), this.FindTeamInDivision(divisionB3, 4), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 3), this.FindTeamInDivision(divisionB1, 1), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 1), this.FindTeamInDivision(divisionA3, 4), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 4), this.FindTeamInDivision(divisionB3, 2), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 1), this.FindTeamInDivision(divisionA1, 4), Enums.GameType.RegularSeason, 7));
            // Week 8 starts here. Six games cross conferences, so four remain inside conference A:
            // A2-1/A1-1, A1-3/A2-2, A3-1/A2-4 and A1-4/A3-2. B2 contributes both its
            // intra-division game (B2-2 against B2-1) and its other two slots against B3, so all
            // four B2 slots are used once.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 5), this.FindTeamInDivision(divisionB2, 3), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 1), this.FindTeamInDivision(divisionB3, 2), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 5), this.FindTeamInDivision(divisionB2, 4), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 5), this.FindTeamInDivision(divisionB1, 4), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 4), this.FindTeamInDivision(divisionB1, 2), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 2), this.FindTeamInDivision(divisionB2, 1), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 1), this.FindTeamInDivision(divisionA1, 1), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 1), this.FindTeamInDivision(divisionA2, 5), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 3), this.FindTeamInDivision(divisionA2, 2), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 1), this.FindTeamInDivision(divisionA2, 4), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 4), this.FindTeamInDivision(divisionA1, 2), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 3), this.FindTeamInDivision(divisionB3, 3), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 4), this.FindTeamInDivision(divisionA3, 2), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 3), this.FindTeamInDivision(divisionB1, 3), Enums.GameType.RegularSeason, 8));
            // Week 9 starts here. A1-1 against A1-3 is the mirror of A1-3 against A1-1 from week
            // 5. Six games cross conferences, so each conference has four games of its own; in
            // conference A these are A2-5/A2-3, A2-2/A1-4, A1-1/A1-3 and A3-2/A2-1. B1 shows slots
            // 2, 3, 4, 5, 1 reading down.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 5), this.FindTeamInDivision(divisionA2, 3), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 2), this.FindTeamInDivision(divisionA3, 1), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 3), this.FindTeamInDivision(divisionA3, 3), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 4), this.FindTeamInDivision(divisionB3, 1), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 4), this.FindTeamInDivision(divisionB3, 3), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 2), this.FindTeamInDivision(divisionB3, 5), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 3), this.FindTeamInDivision(divisionA1, 2), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 4), this.FindTeamInDivision(divisionB2, 2), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 2), this.FindTeamInDivision(divisionA1, 4), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 1), this.FindTeamInDivision(divisionA1, 3), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 4), this.FindTeamInDivision(divisionA1, 5), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 1), this.FindTeamInDivision(divisionB1, 5), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 2), this.FindTeamInDivision(divisionA2, 1), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 4), this.FindTeamInDivision(divisionB1, 1), Enums.GameType.RegularSeason, 9));
            // Week 10 starts here. Six games cross conferences, ending with A1-1 against B1-5,
            // which leaves four games inside conference A: A2-3/A3-2, A1-3/A2-1, A1-2/A2-2 and
            // A3-4/A2-4. A2 uses its slots 3, 1, 2, 5, 4 in that order, all five once.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 3), this.FindTeamInDivision(divisionA3, 2), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 1), this.FindTeamInDivision(divisionB2, 4), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 5), this.FindTeamInDivision(divisionB2, 2), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 3), this.FindTeamInDivision(divisionB2, 1), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 3), this.FindTeamInDivision(divisionA3, 1), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 3), this.FindTeamInDivision(divisionA2, 1), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 2), this.FindTeamInDivision(divisionA2, 2), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 4), this.FindTeamInDivision(divisionB1, 3), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 3), this.FindTeamInDivision(divisionB3, 2), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 1), this.FindTeamInDivision(divisionA1, 4), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 2), this.FindTeamInDivision(divisionA2, 5), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 4), this.FindTeamInDivision(divisionA2, 4), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 4), this.FindTeamInDivision(divisionB3, 5), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 1), this.FindTeamInDivision(divisionB1, 5), Enums.GameType.RegularSeason, 10));
            // Week 11 starts here and has the most cross-conference games of any week, eight, so
            // each conference plays only (14 - 8) / 2 = 3 games of its own. In conference A these
            // are A2-3/A1-1, A3-1/A3-4 and A1-4/A2-1. A3-1 against A3-4 mirrors A3-4 against A3-1
            // from week 1.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 3), this.FindTeamInDivision(divisionA1, 1), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 1), this.FindTeamInDivision(divisionA3, 4), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 2), this.FindTeamInDivision(divisionA1, 3), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 4), this.FindTeamInDivision(divisionB3, 4), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 2), this.FindTeamInDivision(divisionB1, 1), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 4), this.FindTeamInDivision(divisionB1, 2), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 4), this.FindTeamInDivision(divisionA2, 1), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 5), this.FindTeamInDivision(divisionB2, 3), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 5), this.FindTeamInDivision(divisionA1, 2), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 2), this.FindTeamInDivision(divisionB3, 1), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 4), this.FindTeamInDivision(divisionB2, 1), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 5), this.FindTeamInDivision(divisionB3, 3), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 5), this.FindTeamInDivision(divisionB1, 3), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 2), this.FindTeamInDivision(divisionA3, 3), Enums.GameType.RegularSeason, 11));
            // Week 12 starts here. A1-1 against A1-4 mirrors A1-4 against A1-1 from week 6. Six
            // games cross conferences, leaving four inside conference A: A1-1/A1-4, A1-3/A2-5,
            // A2-1/A2-2 and A2-4/A3-4. B3 shows slots 2, 3, 4, 1, 5 reading down.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 1), this.FindTeamInDivision(divisionA1, 4), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 1), this.FindTeamInDivision(divisionB1, 5), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 3), this.FindTeamInDivision(divisionA2, 5), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 1), this.FindTeamInDivision(divisionB3, 2), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 1), this.FindTeamInDivision(divisionB3, 3), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 3), this.FindTeamInDivision(divisionB1, 4), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 3), this.FindTeamInDivision(divisionA2, 3), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 1), this.FindTeamInDivision(divisionA2, 2), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 3), this.FindTeamInDivision(divisionB2, 4), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 2), this.FindTeamInDivision(divisionB2, 2), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 4), this.FindTeamInDivision(divisionA3, 4), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 4), this.FindTeamInDivision(divisionA1, 5), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 1), this.FindTeamInDivision(divisionB3, 5), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 2), this.FindTeamInDivision(divisionB1, 2), Enums.GameType.RegularSeason, 12));
            // Week 13 starts here with six cross-conference games, for example B1-1 against A2-3
            // on the first line. Four games stay inside conference A: A1-4/A3-3, A2-5/A3-4,
            // A2-2/A1-1 and A1-3/A3-1. B2 uses slots 2, 1, 3, 4, each once.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 1), this.FindTeamInDivision(divisionA2, 3), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 4), this.FindTeamInDivision(divisionA3, 3), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 5), this.FindTeamInDivision(divisionB3, 5), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 2), this.FindTeamInDivision(divisionB1, 5), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 1), this.FindTeamInDivision(divisionB3, 3), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 5), this.FindTeamInDivision(divisionA3, 4), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 2), this.FindTeamInDivision(divisionA1, 1), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 3), this.FindTeamInDivision(divisionA3, 2), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 2), this.FindTeamInDivision(divisionB1, 3), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 2), this.FindTeamInDivision(divisionA2, 4), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 3), this.FindTeamInDivision(divisionA3, 1), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 2), this.FindTeamInDivision(divisionB2, 4), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 4), this.FindTeamInDivision(divisionA2, 1), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 1), this.FindTeamInDivision(divisionB3, 4), Enums.GameType.RegularSeason, 13));
            // Week 14, the last block, starts here. Its six cross-conference games bring the
            // season total to 4 + 2 + 6 + 4 + 6 + 6 + 4 + 6 + 6 + 6 + 8 + 6 + 6 + 6 = 76 of the
            // 196 games. Conference A keeps four games of its own: A1-3/A1-4, A2-3/A2-4, A1-1/A2-1
            // and A2-2/A2-5. A1 shows slots 5, 2, 3, 4, 1 reading down.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 1), this.FindTeamInDivision(divisionB1, 1), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 2), this.FindTeamInDivision(divisionB1, 2), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 3), this.FindTeamInDivision(divisionA1, 5), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB2, 4), this.FindTeamInDivision(divisionA1, 2), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 3), this.FindTeamInDivision(divisionB1, 5), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB1, 4), this.FindTeamInDivision(divisionB3, 4), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 3), this.FindTeamInDivision(divisionA1, 4), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 3), this.FindTeamInDivision(divisionA3, 2), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 3), this.FindTeamInDivision(divisionA2, 4), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 5), this.FindTeamInDivision(divisionB2, 1), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA1, 1), this.FindTeamInDivision(divisionA2, 1), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA3, 4), this.FindTeamInDivision(divisionB3, 2), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionB3, 1), this.FindTeamInDivision(divisionB2, 3), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divisionA2, 2), this.FindTeamInDivision(divisionA2, 5), Enums.GameType.RegularSeason, 14));
            // This runs once, after all 14 weeks are in the list, and gets 14, which equals the
            // highest week number used above. The lists are built so that a slot can be first or
            // second across its 14 games. For example, A1-1 is listed first in weeks 1, 3, 7, 9,
            // 10, 12 and 14, and second in the other seven. The tally uses the league argument,
            // while every game above took its divisions from SessionState.CurrentLeague.
            this.TallyTeamHomeAwayGames(league, 14);
        }
    }
}
