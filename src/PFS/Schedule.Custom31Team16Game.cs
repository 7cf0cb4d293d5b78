/*
 * Builds a fixed regular season for 31 teams drawn from the first three divisions of the first two
 * conferences, then shuffles which week each block of games falls in. It first resets the season,
 * game list, playoff slots and award lists through the Schedule setters. It then appends 248
 * hard-coded matchups tagged with weeks 1 to 17 and hands the league and a count of 16 to
 * TallyTeamHomeAwayGames. Finally it keeps swapping the week numbers of two randomly drawn weeks
 * until HasLongHomeStreak and HasBackToBackMatchup both return false, or until 1000 attempts run
 * out. The streak length it tests with loosens from 3 to 4 to 5 as the attempts go on.
 */
using System.Collections.Generic;
using ProtoBuf;
namespace PFS
{
	public sealed partial class Schedule
	{
		/// <summary>
		/// Works in place rather than returning a value: every result is left on this Schedule
		/// through its setters and the game list. The season argument is stored as given. The
		/// league argument supplies the week range for the random draws and goes to the tally. The
		/// divisions that supply the teams are read from SessionState.CurrentLeague instead, so the
		/// teams placed come from that league whichever league object is passed in.
		/// </summary>
		private void BuildCustom31Team16GameSchedule(int season, League league)
		{
			// Stored before anything else. Nothing later in this method reads it back.
			this.SetSeason(season);
			// A fresh list is installed first because every Add below goes through GetGames(),
			// which reads back what is set here. Games from an earlier build of this schedule
			// therefore do not end up mixed into the new table.
			this.SetGames(new List<Game>());
			// Sets up the playoff slots. It asks for 11 Game instances with an empty argument
			// array and casts the result to Game[]. No playoff matchups are filled in here; the
			// rest of the method touches only the regular-season list.
			this.SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(11, typeof(Game), new object[0]));
			// The player-of-the-week and all-star selection lists all start empty for the new
			// season, and this method adds nothing to any of them.
			this.SetOffensivePlayerOfWeek(new List<int>());
			this.SetDefensivePlayerOfWeek(new List<int>());
			this.SetAfcProBowl(new List<int>());
			this.SetNfcProBowl(new List<int>());
			// FindTeamInDivision picks each team by its position inside one of these six
			// divisions. Positions 1 to 5 are used for every division except div2A, which is also
			// asked for position 6. That gives 5 + 5 + 5 + 6 + 5 + 5 = 31 distinct teams, the
			// count the per-week game totals below are built around.
			Division div1A = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0];
			Division div1B = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[1];
			Division div1C = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[2];
			// This is the only division from which position 6 is drawn. That extra team is the
			// reason the league has an odd team count, so at least one team sits out each week.
			Division div2A = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0];
			Division div2B = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[1];
			Division div2C = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[2];
			// Week 1 has 15 games, so 30 of the 31 teams play. Checking positions shows div2A
			// position 6 is the one without a game. Each Game gets two teams, the RegularSeason
			// type and a starting week, and that week is only a starting point: the loop after the
			// tally may relabel the whole week.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 4), this.FindTeamInDivision(div1C, 1), Enums.GameType.RegularSeason, 1));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 3), this.FindTeamInDivision(div2B, 1), Enums.GameType.RegularSeason, 1));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 5), this.FindTeamInDivision(div1A, 5), Enums.GameType.RegularSeason, 1));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 2), this.FindTeamInDivision(div1A, 3), Enums.GameType.RegularSeason, 1));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 3), this.FindTeamInDivision(div1C, 5), Enums.GameType.RegularSeason, 1));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 4), this.FindTeamInDivision(div2C, 3), Enums.GameType.RegularSeason, 1));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 1), this.FindTeamInDivision(div1B, 5), Enums.GameType.RegularSeason, 1));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 2), this.FindTeamInDivision(div1A, 4), Enums.GameType.RegularSeason, 1));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 4), this.FindTeamInDivision(div1A, 2), Enums.GameType.RegularSeason, 1));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 4), this.FindTeamInDivision(div2B, 2), Enums.GameType.RegularSeason, 1));
			// This is an intra-division pairing, with both teams from div2A. Same-division games
			// are mixed into each week alongside cross-division and cross-conference games, rather
			// than being grouped into weeks of their own.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 2), this.FindTeamInDivision(div2A, 4), Enums.GameType.RegularSeason, 1));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 2), this.FindTeamInDivision(div2A, 3), Enums.GameType.RegularSeason, 1));
			// The same two teams meet again in week 7 with their argument order reversed: div1A
			// position 1 is passed first there and div1B position 1 second.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 1), this.FindTeamInDivision(div1A, 1), Enums.GameType.RegularSeason, 1));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 1), this.FindTeamInDivision(div2B, 5), Enums.GameType.RegularSeason, 1));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 3), this.FindTeamInDivision(div2A, 5), Enums.GameType.RegularSeason, 1));
			// Week 2 has 15 games. All six div2A teams play, including position 6, and div1C
			// position 4 is the team left without a game. Its first game, div1A position 3 against
			// div1B position 1, recurs in week 11 with the two teams passed in the opposite order.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 3), this.FindTeamInDivision(div1B, 1), Enums.GameType.RegularSeason, 2));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 5), this.FindTeamInDivision(div1A, 4), Enums.GameType.RegularSeason, 2));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 3), this.FindTeamInDivision(div2C, 4), Enums.GameType.RegularSeason, 2));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 2), this.FindTeamInDivision(div1A, 5), Enums.GameType.RegularSeason, 2));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 3), this.FindTeamInDivision(div2C, 1), Enums.GameType.RegularSeason, 2));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 5), this.FindTeamInDivision(div2B, 2), Enums.GameType.RegularSeason, 2));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 5), this.FindTeamInDivision(div2A, 6), Enums.GameType.RegularSeason, 2));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 2), this.FindTeamInDivision(div2C, 2), Enums.GameType.RegularSeason, 2));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 3), this.FindTeamInDivision(div2A, 2), Enums.GameType.RegularSeason, 2));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 4), this.FindTeamInDivision(div1C, 2), Enums.GameType.RegularSeason, 2));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 1), this.FindTeamInDivision(div2B, 4), Enums.GameType.RegularSeason, 2));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 1), this.FindTeamInDivision(div2C, 5), Enums.GameType.RegularSeason, 2));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 1), this.FindTeamInDivision(div2B, 3), Enums.GameType.RegularSeason, 2));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 5), this.FindTeamInDivision(div1B, 4), Enums.GameType.RegularSeason, 2));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 1), this.FindTeamInDivision(div1B, 3), Enums.GameType.RegularSeason, 2));
			// Week 3 begins a run of seven shorter weeks, 3 through 9, with 14 games each, so
			// three teams sit out. Here they are div1A position 1, div2A position 5 and div2B
			// position 4. Seven weeks with three idle teams plus ten weeks with one gives 21 + 10
			// = 31 idle slots, one per team on average.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 4), this.FindTeamInDivision(div1C, 5), Enums.GameType.RegularSeason, 3));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 2), this.FindTeamInDivision(div1B, 1), Enums.GameType.RegularSeason, 3));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 3), this.FindTeamInDivision(div2B, 5), Enums.GameType.RegularSeason, 3));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 3), this.FindTeamInDivision(div1B, 2), Enums.GameType.RegularSeason, 3));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 2), this.FindTeamInDivision(div1C, 3), Enums.GameType.RegularSeason, 3));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 1), this.FindTeamInDivision(div1B, 5), Enums.GameType.RegularSeason, 3));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 4), this.FindTeamInDivision(div1B, 3), Enums.GameType.RegularSeason, 3));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 4), this.FindTeamInDivision(div2A, 1), Enums.GameType.RegularSeason, 3));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 2), this.FindTeamInDivision(div2B, 3), Enums.GameType.RegularSeason, 3));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 5), this.FindTeamInDivision(div2C, 1), Enums.GameType.RegularSeason, 3));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 6), this.FindTeamInDivision(div1C, 2), Enums.GameType.RegularSeason, 3));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 2), this.FindTeamInDivision(div2C, 5), Enums.GameType.RegularSeason, 3));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 4), this.FindTeamInDivision(div1A, 3), Enums.GameType.RegularSeason, 3));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 4), this.FindTeamInDivision(div1C, 1), Enums.GameType.RegularSeason, 3));
			// Week 4 has 14 games. The three teams without a game are div1B positions 4 and 5 and
			// div1C position 2, so two idle teams can come from the same division.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 5), this.FindTeamInDivision(div1C, 4), Enums.GameType.RegularSeason, 4));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 3), this.FindTeamInDivision(div2B, 4), Enums.GameType.RegularSeason, 4));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 3), this.FindTeamInDivision(div1B, 2), Enums.GameType.RegularSeason, 4));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 1), this.FindTeamInDivision(div2B, 2), Enums.GameType.RegularSeason, 4));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 1), this.FindTeamInDivision(div2C, 3), Enums.GameType.RegularSeason, 4));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 5), this.FindTeamInDivision(div2C, 4), Enums.GameType.RegularSeason, 4));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 3), this.FindTeamInDivision(div1A, 2), Enums.GameType.RegularSeason, 4));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 3), this.FindTeamInDivision(div2A, 2), Enums.GameType.RegularSeason, 4));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 5), this.FindTeamInDivision(div2A, 4), Enums.GameType.RegularSeason, 4));
			// This is a same-division game between div1A positions 1 and 4. The same pair appears
			// again in week 11 with the argument order reversed.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 1), this.FindTeamInDivision(div1A, 4), Enums.GameType.RegularSeason, 4));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 6), this.FindTeamInDivision(div2B, 1), Enums.GameType.RegularSeason, 4));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 5), this.FindTeamInDivision(div2C, 2), Enums.GameType.RegularSeason, 4));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 1), this.FindTeamInDivision(div2A, 1), Enums.GameType.RegularSeason, 4));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 5), this.FindTeamInDivision(div2A, 3), Enums.GameType.RegularSeason, 4));
			// Week 5 is the third 14-game week. Its first game pairs two div1C teams, and later
			// games also include div2B-against-div2B and div1A-against-div1A pairings.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 5), this.FindTeamInDivision(div1C, 3), Enums.GameType.RegularSeason, 5));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 1), this.FindTeamInDivision(div2A, 4), Enums.GameType.RegularSeason, 5));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 1), this.FindTeamInDivision(div1A, 2), Enums.GameType.RegularSeason, 5));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 4), this.FindTeamInDivision(div1B, 3), Enums.GameType.RegularSeason, 5));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 4), this.FindTeamInDivision(div1A, 3), Enums.GameType.RegularSeason, 5));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 5), this.FindTeamInDivision(div2A, 6), Enums.GameType.RegularSeason, 5));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 2), this.FindTeamInDivision(div1A, 1), Enums.GameType.RegularSeason, 5));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 2), this.FindTeamInDivision(div2B, 3), Enums.GameType.RegularSeason, 5));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 4), this.FindTeamInDivision(div1C, 1), Enums.GameType.RegularSeason, 5));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 5), this.FindTeamInDivision(div2B, 5), Enums.GameType.RegularSeason, 5));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 3), this.FindTeamInDivision(div1A, 5), Enums.GameType.RegularSeason, 5));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 4), this.FindTeamInDivision(div2C, 2), Enums.GameType.RegularSeason, 5));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 2), this.FindTeamInDivision(div2A, 5), Enums.GameType.RegularSeason, 5));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 2), this.FindTeamInDivision(div2C, 4), Enums.GameType.RegularSeason, 5));
			// Week 6 is another 14-game week. As in every week, each team listed appears at most
			// once, which the block swaps below preserve because a week's games always move
			// together.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 2), this.FindTeamInDivision(div1C, 2), Enums.GameType.RegularSeason, 6));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 3), this.FindTeamInDivision(div1C, 4), Enums.GameType.RegularSeason, 6));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 5), this.FindTeamInDivision(div1A, 5), Enums.GameType.RegularSeason, 6));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 4), this.FindTeamInDivision(div2A, 1), Enums.GameType.RegularSeason, 6));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 4), this.FindTeamInDivision(div2A, 5), Enums.GameType.RegularSeason, 6));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 6), this.FindTeamInDivision(div2C, 1), Enums.GameType.RegularSeason, 6));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 4), this.FindTeamInDivision(div1B, 1), Enums.GameType.RegularSeason, 6));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 3), this.FindTeamInDivision(div2B, 2), Enums.GameType.RegularSeason, 6));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 3), this.FindTeamInDivision(div1B, 2), Enums.GameType.RegularSeason, 6));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 3), this.FindTeamInDivision(div1B, 4), Enums.GameType.RegularSeason, 6));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 5), this.FindTeamInDivision(div1C, 5), Enums.GameType.RegularSeason, 6));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 1), this.FindTeamInDivision(div2C, 3), Enums.GameType.RegularSeason, 6));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 4), this.FindTeamInDivision(div2C, 5), Enums.GameType.RegularSeason, 6));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 3), this.FindTeamInDivision(div1A, 1), Enums.GameType.RegularSeason, 6));
			// Week 7 has 14 games. It contains the rematch of the week-1 meeting between div1A
			// position 1 and div1B position 1, with the two teams passed in the opposite order.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 2), this.FindTeamInDivision(div2B, 1), Enums.GameType.RegularSeason, 7));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 3), this.FindTeamInDivision(div1B, 5), Enums.GameType.RegularSeason, 7));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 2), this.FindTeamInDivision(div1C, 3), Enums.GameType.RegularSeason, 7));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 6), this.FindTeamInDivision(div1B, 4), Enums.GameType.RegularSeason, 7));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 5), this.FindTeamInDivision(div1C, 1), Enums.GameType.RegularSeason, 7));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 5), this.FindTeamInDivision(div1B, 2), Enums.GameType.RegularSeason, 7));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 4), this.FindTeamInDivision(div2B, 3), Enums.GameType.RegularSeason, 7));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 2), this.FindTeamInDivision(div2A, 2), Enums.GameType.RegularSeason, 7));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 3), this.FindTeamInDivision(div2B, 4), Enums.GameType.RegularSeason, 7));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 1), this.FindTeamInDivision(div2A, 3), Enums.GameType.RegularSeason, 7));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 2), this.FindTeamInDivision(div2B, 5), Enums.GameType.RegularSeason, 7));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 1), this.FindTeamInDivision(div1B, 1), Enums.GameType.RegularSeason, 7));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 4), this.FindTeamInDivision(div2C, 5), Enums.GameType.RegularSeason, 7));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 5), this.FindTeamInDivision(div1B, 3), Enums.GameType.RegularSeason, 7));
			// Week 8 is the sixth of the seven 14-game weeks. As in the other shorter weeks, three
			// of the 31 teams have no game.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 5), this.FindTeamInDivision(div2C, 4), Enums.GameType.RegularSeason, 8));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 2), this.FindTeamInDivision(div1A, 3), Enums.GameType.RegularSeason, 8));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 4), this.FindTeamInDivision(div2C, 5), Enums.GameType.RegularSeason, 8));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 3), this.FindTeamInDivision(div1C, 5), Enums.GameType.RegularSeason, 8));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 5), this.FindTeamInDivision(div2C, 2), Enums.GameType.RegularSeason, 8));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 1), this.FindTeamInDivision(div1C, 3), Enums.GameType.RegularSeason, 8));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 2), this.FindTeamInDivision(div2A, 5), Enums.GameType.RegularSeason, 8));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 4), this.FindTeamInDivision(div2A, 4), Enums.GameType.RegularSeason, 8));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 2), this.FindTeamInDivision(div2A, 3), Enums.GameType.RegularSeason, 8));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 2), this.FindTeamInDivision(div1A, 1), Enums.GameType.RegularSeason, 8));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 1), this.FindTeamInDivision(div2A, 6), Enums.GameType.RegularSeason, 8));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 3), this.FindTeamInDivision(div2C, 3), Enums.GameType.RegularSeason, 8));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 1), this.FindTeamInDivision(div1C, 4), Enums.GameType.RegularSeason, 8));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 4), this.FindTeamInDivision(div2C, 1), Enums.GameType.RegularSeason, 8));
			// Week 9 is the last 14-game week. Its idle teams are div1A position 3, div2A position
			// 4 and div2B position 2.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 5), this.FindTeamInDivision(div1A, 2), Enums.GameType.RegularSeason, 9));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 2), this.FindTeamInDivision(div1A, 4), Enums.GameType.RegularSeason, 9));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 3), this.FindTeamInDivision(div2C, 4), Enums.GameType.RegularSeason, 9));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 1), this.FindTeamInDivision(div1A, 5), Enums.GameType.RegularSeason, 9));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 5), this.FindTeamInDivision(div1C, 4), Enums.GameType.RegularSeason, 9));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 4), this.FindTeamInDivision(div2C, 2), Enums.GameType.RegularSeason, 9));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 5), this.FindTeamInDivision(div2A, 1), Enums.GameType.RegularSeason, 9));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 6), this.FindTeamInDivision(div2B, 3), Enums.GameType.RegularSeason, 9));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 1), this.FindTeamInDivision(div2A, 3), Enums.GameType.RegularSeason, 9));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 4), this.FindTeamInDivision(div1C, 3), Enums.GameType.RegularSeason, 9));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 2), this.FindTeamInDivision(div2B, 1), Enums.GameType.RegularSeason, 9));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 3), this.FindTeamInDivision(div1B, 2), Enums.GameType.RegularSeason, 9));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 1), this.FindTeamInDivision(div2B, 5), Enums.GameType.RegularSeason, 9));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 5), this.FindTeamInDivision(div1A, 1), Enums.GameType.RegularSeason, 9));
			// Week 10 returns to 15 games, as do weeks 11 to 17, so only one team sits out. Here
			// it is div1B position 3, while all six div2A teams play.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 4), this.FindTeamInDivision(div2C, 3), Enums.GameType.RegularSeason, 10));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 2), this.FindTeamInDivision(div1B, 1), Enums.GameType.RegularSeason, 10));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 1), this.FindTeamInDivision(div1B, 4), Enums.GameType.RegularSeason, 10));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 3), this.FindTeamInDivision(div1C, 5), Enums.GameType.RegularSeason, 10));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 4), this.FindTeamInDivision(div1C, 1), Enums.GameType.RegularSeason, 10));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 4), this.FindTeamInDivision(div1B, 5), Enums.GameType.RegularSeason, 10));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 5), this.FindTeamInDivision(div2A, 1), Enums.GameType.RegularSeason, 10));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 5), this.FindTeamInDivision(div2C, 5), Enums.GameType.RegularSeason, 10));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 3), this.FindTeamInDivision(div2A, 5), Enums.GameType.RegularSeason, 10));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 2), this.FindTeamInDivision(div2B, 1), Enums.GameType.RegularSeason, 10));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 3), this.FindTeamInDivision(div1C, 2), Enums.GameType.RegularSeason, 10));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 2), this.FindTeamInDivision(div2A, 6), Enums.GameType.RegularSeason, 10));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 1), this.FindTeamInDivision(div2B, 3), Enums.GameType.RegularSeason, 10));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 4), this.FindTeamInDivision(div1A, 2), Enums.GameType.RegularSeason, 10));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 4), this.FindTeamInDivision(div2A, 2), Enums.GameType.RegularSeason, 10));
			// Week 11 has 15 games. It includes the reversed rematches of the week-2 game between
			// div1A position 3 and div1B position 1 and the week-4 game between div1A positions 1
			// and 4.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 1), this.FindTeamInDivision(div1A, 5), Enums.GameType.RegularSeason, 11));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 4), this.FindTeamInDivision(div1A, 1), Enums.GameType.RegularSeason, 11));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 2), this.FindTeamInDivision(div2A, 3), Enums.GameType.RegularSeason, 11));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 1), this.FindTeamInDivision(div2C, 1), Enums.GameType.RegularSeason, 11));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 6), this.FindTeamInDivision(div1C, 3), Enums.GameType.RegularSeason, 11));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 2), this.FindTeamInDivision(div1C, 2), Enums.GameType.RegularSeason, 11));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 2), this.FindTeamInDivision(div1B, 3), Enums.GameType.RegularSeason, 11));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 1), this.FindTeamInDivision(div1C, 4), Enums.GameType.RegularSeason, 11));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 5), this.FindTeamInDivision(div2C, 3), Enums.GameType.RegularSeason, 11));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 4), this.FindTeamInDivision(div2B, 4), Enums.GameType.RegularSeason, 11));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 1), this.FindTeamInDivision(div1A, 3), Enums.GameType.RegularSeason, 11));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 4), this.FindTeamInDivision(div1B, 5), Enums.GameType.RegularSeason, 11));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 5), this.FindTeamInDivision(div2A, 4), Enums.GameType.RegularSeason, 11));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 5), this.FindTeamInDivision(div1A, 2), Enums.GameType.RegularSeason, 11));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 3), this.FindTeamInDivision(div2B, 2), Enums.GameType.RegularSeason, 11));
			// Week 12 has 15 games. Intra-division meetings here include div1B, div2C, div2A,
			// div1A and div2B pairings, spread among the cross-division games.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 5), this.FindTeamInDivision(div1C, 3), Enums.GameType.RegularSeason, 12));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 1), this.FindTeamInDivision(div2A, 5), Enums.GameType.RegularSeason, 12));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 1), this.FindTeamInDivision(div1B, 2), Enums.GameType.RegularSeason, 12));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 4), this.FindTeamInDivision(div2B, 4), Enums.GameType.RegularSeason, 12));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 1), this.FindTeamInDivision(div2C, 2), Enums.GameType.RegularSeason, 12));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 2), this.FindTeamInDivision(div2A, 2), Enums.GameType.RegularSeason, 12));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 3), this.FindTeamInDivision(div2A, 4), Enums.GameType.RegularSeason, 12));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 5), this.FindTeamInDivision(div2B, 5), Enums.GameType.RegularSeason, 12));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 2), this.FindTeamInDivision(div2C, 4), Enums.GameType.RegularSeason, 12));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 5), this.FindTeamInDivision(div2A, 1), Enums.GameType.RegularSeason, 12));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 3), this.FindTeamInDivision(div1A, 4), Enums.GameType.RegularSeason, 12));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 2), this.FindTeamInDivision(div2B, 1), Enums.GameType.RegularSeason, 12));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 5), this.FindTeamInDivision(div2A, 6), Enums.GameType.RegularSeason, 12));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 3), this.FindTeamInDivision(div1B, 3), Enums.GameType.RegularSeason, 12));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 1), this.FindTeamInDivision(div1B, 4), Enums.GameType.RegularSeason, 12));
			// Week 13 has 15 games. Like the weeks before it, its starting week number only holds
			// until the shuffle loop below relabels weeks.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 4), this.FindTeamInDivision(div1A, 5), Enums.GameType.RegularSeason, 13));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 3), this.FindTeamInDivision(div1B, 4), Enums.GameType.RegularSeason, 13));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 3), this.FindTeamInDivision(div2B, 1), Enums.GameType.RegularSeason, 13));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 4), this.FindTeamInDivision(div1A, 1), Enums.GameType.RegularSeason, 13));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 2), this.FindTeamInDivision(div2A, 1), Enums.GameType.RegularSeason, 13));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 6), this.FindTeamInDivision(div2C, 5), Enums.GameType.RegularSeason, 13));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 3), this.FindTeamInDivision(div2A, 2), Enums.GameType.RegularSeason, 13));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 5), this.FindTeamInDivision(div1C, 1), Enums.GameType.RegularSeason, 13));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 3), this.FindTeamInDivision(div2B, 4), Enums.GameType.RegularSeason, 13));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 5), this.FindTeamInDivision(div1C, 2), Enums.GameType.RegularSeason, 13));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 5), this.FindTeamInDivision(div1B, 1), Enums.GameType.RegularSeason, 13));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 2), this.FindTeamInDivision(div2C, 1), Enums.GameType.RegularSeason, 13));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 3), this.FindTeamInDivision(div1C, 4), Enums.GameType.RegularSeason, 13));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 4), this.FindTeamInDivision(div1B, 2), Enums.GameType.RegularSeason, 13));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 2), this.FindTeamInDivision(div1C, 5), Enums.GameType.RegularSeason, 13));
			// Week 14 has 15 games. Its teams are again spread over all six divisions, with only
			// one of the 31 missing.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 1), this.FindTeamInDivision(div2B, 2), Enums.GameType.RegularSeason, 14));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 1), this.FindTeamInDivision(div1B, 3), Enums.GameType.RegularSeason, 14));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 1), this.FindTeamInDivision(div1A, 4), Enums.GameType.RegularSeason, 14));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 2), this.FindTeamInDivision(div2A, 5), Enums.GameType.RegularSeason, 14));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 5), this.FindTeamInDivision(div1A, 2), Enums.GameType.RegularSeason, 14));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 2), this.FindTeamInDivision(div1B, 5), Enums.GameType.RegularSeason, 14));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 1), this.FindTeamInDivision(div1C, 5), Enums.GameType.RegularSeason, 14));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 4), this.FindTeamInDivision(div2C, 3), Enums.GameType.RegularSeason, 14));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 3), this.FindTeamInDivision(div1A, 3), Enums.GameType.RegularSeason, 14));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 5), this.FindTeamInDivision(div2C, 5), Enums.GameType.RegularSeason, 14));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 4), this.FindTeamInDivision(div1C, 4), Enums.GameType.RegularSeason, 14));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 1), this.FindTeamInDivision(div2A, 6), Enums.GameType.RegularSeason, 14));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 2), this.FindTeamInDivision(div2A, 4), Enums.GameType.RegularSeason, 14));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 1), this.FindTeamInDivision(div1B, 2), Enums.GameType.RegularSeason, 14));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 4), this.FindTeamInDivision(div2B, 3), Enums.GameType.RegularSeason, 14));
			// Week 15 has 15 games. It includes div2A positions 5 and 6 against each other, one of
			// the games that draw on div2A's sixth position.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 1), this.FindTeamInDivision(div1A, 5), Enums.GameType.RegularSeason, 15));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 3), this.FindTeamInDivision(div1C, 1), Enums.GameType.RegularSeason, 15));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 2), this.FindTeamInDivision(div2C, 2), Enums.GameType.RegularSeason, 15));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 5), this.FindTeamInDivision(div2A, 6), Enums.GameType.RegularSeason, 15));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 5), this.FindTeamInDivision(div2C, 4), Enums.GameType.RegularSeason, 15));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 2), this.FindTeamInDivision(div2B, 4), Enums.GameType.RegularSeason, 15));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 3), this.FindTeamInDivision(div2C, 1), Enums.GameType.RegularSeason, 15));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 4), this.FindTeamInDivision(div1A, 3), Enums.GameType.RegularSeason, 15));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 3), this.FindTeamInDivision(div1B, 5), Enums.GameType.RegularSeason, 15));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 1), this.FindTeamInDivision(div1B, 3), Enums.GameType.RegularSeason, 15));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 1), this.FindTeamInDivision(div2A, 2), Enums.GameType.RegularSeason, 15));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 4), this.FindTeamInDivision(div2A, 3), Enums.GameType.RegularSeason, 15));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 2), this.FindTeamInDivision(div1B, 1), Enums.GameType.RegularSeason, 15));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 2), this.FindTeamInDivision(div2A, 4), Enums.GameType.RegularSeason, 15));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 5), this.FindTeamInDivision(div1B, 4), Enums.GameType.RegularSeason, 15));
			// Week 16 has 15 games. Since the block swaps can move any week anywhere, its
			// placement at the end of the table does not fix when these games are played.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 4), this.FindTeamInDivision(div1A, 1), Enums.GameType.RegularSeason, 16));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 5), this.FindTeamInDivision(div2B, 3), Enums.GameType.RegularSeason, 16));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 4), this.FindTeamInDivision(div2A, 3), Enums.GameType.RegularSeason, 16));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 4), this.FindTeamInDivision(div1C, 3), Enums.GameType.RegularSeason, 16));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 3), this.FindTeamInDivision(div1A, 4), Enums.GameType.RegularSeason, 16));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 1), this.FindTeamInDivision(div2C, 4), Enums.GameType.RegularSeason, 16));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 3), this.FindTeamInDivision(div1C, 5), Enums.GameType.RegularSeason, 16));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 2), this.FindTeamInDivision(div2B, 5), Enums.GameType.RegularSeason, 16));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 1), this.FindTeamInDivision(div2B, 1), Enums.GameType.RegularSeason, 16));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 6), this.FindTeamInDivision(div2B, 2), Enums.GameType.RegularSeason, 16));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 1), this.FindTeamInDivision(div1B, 1), Enums.GameType.RegularSeason, 16));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 5), this.FindTeamInDivision(div2C, 3), Enums.GameType.RegularSeason, 16));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 2), this.FindTeamInDivision(div1B, 4), Enums.GameType.RegularSeason, 16));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 5), this.FindTeamInDivision(div1C, 2), Enums.GameType.RegularSeason, 16));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 5), this.FindTeamInDivision(div2A, 2), Enums.GameType.RegularSeason, 16));
			// Week 17 is the last week in the table and has 15 games. Checking positions, div2C
			// position 5 is the team without a game. Across all weeks the table holds 10 × 15 + 7
			// × 14 = 248 games.
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 3), this.FindTeamInDivision(div1C, 2), Enums.GameType.RegularSeason, 17));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 5), this.FindTeamInDivision(div2A, 1), Enums.GameType.RegularSeason, 17));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1A, 1), this.FindTeamInDivision(div1A, 3), Enums.GameType.RegularSeason, 17));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 5), this.FindTeamInDivision(div1B, 5), Enums.GameType.RegularSeason, 17));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 1), this.FindTeamInDivision(div2A, 5), Enums.GameType.RegularSeason, 17));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 4), this.FindTeamInDivision(div2B, 5), Enums.GameType.RegularSeason, 17));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 2), this.FindTeamInDivision(div2C, 1), Enums.GameType.RegularSeason, 17));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2C, 3), this.FindTeamInDivision(div2B, 4), Enums.GameType.RegularSeason, 17));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 2), this.FindTeamInDivision(div1C, 4), Enums.GameType.RegularSeason, 17));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 4), this.FindTeamInDivision(div1A, 4), Enums.GameType.RegularSeason, 17));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 1), this.FindTeamInDivision(div2B, 2), Enums.GameType.RegularSeason, 17));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2A, 4), this.FindTeamInDivision(div1A, 2), Enums.GameType.RegularSeason, 17));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1C, 3), this.FindTeamInDivision(div2C, 2), Enums.GameType.RegularSeason, 17));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div2B, 3), this.FindTeamInDivision(div2A, 6), Enums.GameType.RegularSeason, 17));
			this.GetGames().Add(new Game(this.FindTeamInDivision(div1B, 3), this.FindTeamInDivision(div1C, 1), Enums.GameType.RegularSeason, 17));
			// This runs once, on the starting week numbers, before any shuffling. It receives 16,
			// which matches the table: 248 games fill 496 team slots, and 496 / 31 = 16 games per
			// team on average. The swaps below change only WeekNumber, so which teams meet, and in
			// which argument order, stays as tallied.
			this.TallyTeamHomeAwayGames(league, 16);
			// This is a random search over week orderings. Each pass either accepts the current
			// order and returns, or swaps two weeks and tries again. Passes 0 to 5 never test, so
			// at least six swaps are made, though a swap does nothing when both draws match. If
			// pass 999 finishes without accepting, the loop simply ends and leaves the order from
			// the last swap untested.
			for (int attempt = 0; attempt < 1000; attempt++)
			{
				// This is the strictest test, and it applies from pass 6 onward. HasLongHomeStreak
				// given 3 and HasBackToBackMatchup must both return false. It stays in force on
				// every later pass, so an order that passes it is still accepted after the looser
				// tests open.
				if (attempt > 5 && !this.HasLongHomeStreak(3) && !this.HasBackToBackMatchup())
				{
					// Returning here keeps the current WeekNumber values. Nothing after the loop
					// runs in this case.
					return;
				}
				// From pass 301 the streak length rises to 4. An order that fails with 3 but
				// passes with 4 is now accepted, while the back-to-back test stays the same.
				if (attempt > 300 && !this.HasLongHomeStreak(4) && !this.HasBackToBackMatchup())
				{
					return;
				}
				// From pass 601 the streak length is 5. For example, at pass 650 the three tests
				// are tried in turn with 3, 4 and then 5, and the first one to pass returns.
				if (attempt > 600 && !this.HasLongHomeStreak(5) && !this.HasBackToBackMatchup())
				{
					return;
				}
				// Two week numbers are drawn independently from NextIntBetween with bounds 1 and
				// league.GetRegularSeasonWeeks(), while the fixed table uses weeks 1 to 17.
				// Nothing stops both draws from giving the same week, in which case every game
				// keeps its week.
				int weekA = GameDataUtilities.NextIntBetween(1, league.GetRegularSeasonWeeks());
				int weekB = GameDataUtilities.NextIntBetween(1, league.GetRegularSeasonWeeks());
				// Whole weeks are swapped as blocks. For example, with weekA = 3 and weekB = 10,
				// week 3's 14 games become week 10 and week 10's 15 games become week 3. Each week
				// keeps its own pairings and idle teams, so no team ends up with two games in one
				// week.
				foreach (Game game in this.GetGames())
				{
					// Each game is tested once per pass. The else keeps a game just moved from
					// weekA to weekB from also matching the weekB test in the same pass; with two
					// separate ifs it would be moved straight back.
					if (game.WeekNumber == weekA)
					{
						// Only WeekNumber changes, and the game keeps its place in the list. After
						// the first swap that has an effect, list order no longer follows week
						// order.
						game.WeekNumber = weekB;
					}
					else if (game.WeekNumber == weekB)
					{
						// This branch is reached only for games that started the pass in weekB.
						// When weekA equals weekB, those games are caught by the first branch
						// instead and given the same number they already had.
						game.WeekNumber = weekA;
					}
				}
			}
		}
	}
}
