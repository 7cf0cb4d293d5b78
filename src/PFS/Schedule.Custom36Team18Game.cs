/*
 * Builds a fixed 18-week regular season for 36 teams split into two conferences, each with three
 * divisions of six positions. BuildCustom36Team18GameSchedule first resets the schedule's season,
 * game list, playoff slots and the weekly award and all-star id lists. It then reads six divisions
 * by index from SessionState.CurrentLeague. Each game gets its two teams from FindTeamInDivision,
 * using a division and a position, and the 324 games are appended in ascending week order, 18 per
 * week. Only after the list is complete does TallyTeamHomeAwayGames run, with the league the
 * caller passed in.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO.Compression;
using Ionic.Zip;
using Ionic.Zlib;

namespace PFS
{
    public sealed partial class Schedule
    {
        /// <summary>
        /// The season value is only stored, and the league parameter reaches only the closing
        /// tally; the divisions themselves are read from SessionState.CurrentLeague. If a caller
        /// passes a league other than the current one, the games come from one league and the tally
        /// runs against the other. Apart from those two values nothing varies: the same division
        /// positions are paired in the same weeks on every call.
        /// </summary>
        private void BuildCustom36Team18GameSchedule(int season, League league)
        {
            // The season number is stored as given; this method does no range check on it.
            this.SetSeason(season);
            // Every game below is added through GetGames(), so the new empty list set here has to
            // be in place before the first of them. Replacing it also keeps games from an earlier
            // build of this schedule out of the list being filled.
            this.SetGames(new List<Game>());
            // Nine playoff games are requested from GameDataUtilities.CreateInstances with an
            // empty constructor-argument array, and the returned object is cast to Game[]. The
            // cast throws InvalidCastException if a non-null object of another type comes back.
            // This method gives these playoff slots no teams and no week numbers.
            this.SetPlayoffGames((Game[])GameDataUtilities.CreateInstances(9, typeof(Game), new object[0]));
            // This list and the three set after it (the defensive player list and the two
            // SetAfcProBowl and SetNfcProBowl rosters) start out empty. This method adds nothing
            // to any of them, so a rebuilt season starts with no entries in them.
            this.SetOffensivePlayerOfWeek(new List<int>());
            this.SetDefensivePlayerOfWeek(new List<int>());
            this.SetAfcProBowl(new List<int>());
            this.SetNfcProBowl(new List<int>());

            // All six divisions are picked by fixed index: conference 0 supplies divA1 to divA3
            // and conference 1 supplies divB1 to divB3. The league therefore needs at least two
            // conferences of at least three divisions each for these lookups to reach a division.
            // Any further conference or division is never referenced by this method. Each lookup
            // starts again from SessionState.CurrentLeague rather than reusing a fetched
            // conference.
            Division divA1 = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[0];
            Division divA2 = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[1];
            Division divA3 = SessionState.CurrentLeague.GetConferences()[0].GetDivisions()[2];
            // The B divisions come from the second conference. The pairings below mix all six
            // divisions; in week 1, for example, A2 position 3 meets B2 position 5, so conference
            // membership does not decide who plays whom.
            Division divB1 = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[0];
            Division divB2 = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[1];
            Division divB3 = SessionState.CurrentLeague.GetConferences()[1].GetDivisions()[2];

            // Week 1. Every game below passes a division and a team position from 1 to 6, so each
            // division must hold at least six teams. Each block of 18 lines uses all 36 team slots
            // exactly once. If you move or change a pairing, you must keep this property within
            // the week, or some team plays twice in that week and another team sits out. Every
            // game in the file is typed RegularSeason, including pairings of teams from different
            // conferences.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 3), this.FindTeamInDivision(divB2, 5), Enums.GameType.RegularSeason, 1));
            // Week 1 has five games inside a single division: B3 5 v 6 here, then A3 6 v 5, B1 3 v
            // 1, A2 2 v 6 and A3 2 v 4. Of the other thirteen, eight cross conferences and five
            // pair two divisions of the same conference.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 5), this.FindTeamInDivision(divB3, 6), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 2), this.FindTeamInDivision(divB2, 3), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 4), this.FindTeamInDivision(divB1, 4), Enums.GameType.RegularSeason, 1));
            // The two teams are passed to Game in the order written, in every call. Nothing in
            // this method swaps or balances them, so a team's mix of first and second places
            // changes only by editing these calls.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 6), this.FindTeamInDivision(divA1, 4), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 6), this.FindTeamInDivision(divA3, 5), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 1), this.FindTeamInDivision(divA1, 3), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 3), this.FindTeamInDivision(divB2, 6), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 2), this.FindTeamInDivision(divA3, 1), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 4), this.FindTeamInDivision(divA1, 2), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 3), this.FindTeamInDivision(divA2, 1), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 1), this.FindTeamInDivision(divA1, 5), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 5), this.FindTeamInDivision(divB1, 5), Enums.GameType.RegularSeason, 1));
            // Trace of A1 position 1 over all 18 weeks: it is the first team in weeks 1, 3, 5, 7,
            // 9, 11, 13, 15, 16 and 18 and the second team in the other eight, a 10 to 8 split.
            // Its opponents are nine B-conference teams, five A3 teams and four of its own
            // division (positions 3, 4, 6 and 2, in weeks 5, 7, 14 and 18). It never meets an A2
            // team.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 1), this.FindTeamInDivision(divB3, 4), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 3), this.FindTeamInDivision(divB1, 1), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 6), this.FindTeamInDivision(divB2, 2), Enums.GameType.RegularSeason, 1));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 2), this.FindTeamInDivision(divA2, 6), Enums.GameType.RegularSeason, 1));
            // Last game of week 1; the next call starts week 2. A game's week comes only from this
            // last argument, not from where the call sits, so a call moved into another block
            // keeps its old week unless that number is changed as well.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 2), this.FindTeamInDivision(divA3, 4), Enums.GameType.RegularSeason, 1));
            // Week 2 is a full round. Per division the positions used are A1 6,5,2,1,4,3; A2
            // 1,3,4,6,2,5; A3 4,3,6,5,1,2; B1 1,3,6,4,5,2; B2 2,5,3,4,1,6; B3 6,5,4,1,2,3. It has
            // four games within a division, ten across conferences and four between divisions of
            // the same conference.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 4), this.FindTeamInDivision(divA1, 6), Enums.GameType.RegularSeason, 2));
            // A2 1 v 3 is the first of week 2's within-division games; the others are B3 4 v 1, B2
            // 3 v 4 and A3 1 v 2, which closes the block.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 1), this.FindTeamInDivision(divA2, 3), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 5), this.FindTeamInDivision(divB3, 6), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 2), this.FindTeamInDivision(divB3, 5), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 4), this.FindTeamInDivision(divB3, 1), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 1), this.FindTeamInDivision(divA2, 4), Enums.GameType.RegularSeason, 2));
            // A1 position 1 is the second team here, against B2 position 2, after being the first
            // team in week 1.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 2), this.FindTeamInDivision(divA1, 1), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 6), this.FindTeamInDivision(divB1, 3), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 2), this.FindTeamInDivision(divB1, 6), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 4), this.FindTeamInDivision(divA3, 3), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 5), this.FindTeamInDivision(divB3, 3), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 3), this.FindTeamInDivision(divB2, 4), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 5), this.FindTeamInDivision(divA2, 2), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 4), this.FindTeamInDivision(divA3, 6), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 5), this.FindTeamInDivision(divB2, 1), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 3), this.FindTeamInDivision(divB1, 2), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 6), this.FindTeamInDivision(divA2, 5), Enums.GameType.RegularSeason, 2));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 1), this.FindTeamInDivision(divA3, 2), Enums.GameType.RegularSeason, 2));
            // Week 3 again uses each of the 36 slots once. It has four games within a division (B3
            // 6 v 4, B1 3 v 5, A1 5 v 2 and A2 4 v 6), eight across conferences and six between
            // divisions of the same conference.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 1), this.FindTeamInDivision(divB2, 2), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 5), this.FindTeamInDivision(divB2, 5), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 3), this.FindTeamInDivision(divB2, 4), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 6), this.FindTeamInDivision(divB3, 2), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 3), this.FindTeamInDivision(divB1, 4), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 1), this.FindTeamInDivision(divA1, 4), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 3), this.FindTeamInDivision(divA2, 1), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 2), this.FindTeamInDivision(divA3, 5), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 6), this.FindTeamInDivision(divB2, 3), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 6), this.FindTeamInDivision(divB3, 4), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 2), this.FindTeamInDivision(divB2, 6), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 6), this.FindTeamInDivision(divA3, 1), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 3), this.FindTeamInDivision(divB1, 5), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 5), this.FindTeamInDivision(divA1, 2), Enums.GameType.RegularSeason, 3));
            // A2 4 v 6 is the first within-division game for A2 position 4. Over the season it
            // meets each of its five division rivals once: 6 in week 3, 1 in week 7, 3 in week 11,
            // 5 in week 13 and 2 in week 14. A1 position 1 meets only four of its rivals, so the
            // within-division count differs between teams.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 4), this.FindTeamInDivision(divA2, 6), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 5), this.FindTeamInDivision(divB1, 1), Enums.GameType.RegularSeason, 3));
            // A1 position 1 is the first team again in week 3, against A3 position 4.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 1), this.FindTeamInDivision(divA3, 4), Enums.GameType.RegularSeason, 3));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 2), this.FindTeamInDivision(divA1, 3), Enums.GameType.RegularSeason, 3));
            // In week 4 each division covers positions 1 to 6 once; A1, for example, is used as 5,
            // 2, 1, 3, 6, 4. Three games stay within one division: A1 3 v 6, A3 5 v 2 and A2 1 v
            // 5.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 5), this.FindTeamInDivision(divA2, 4), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 6), this.FindTeamInDivision(divB3, 5), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 2), this.FindTeamInDivision(divB3, 6), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 1), this.FindTeamInDivision(divA1, 5), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 4), this.FindTeamInDivision(divA1, 2), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 4), this.FindTeamInDivision(divA2, 3), Enums.GameType.RegularSeason, 4));
            // A3 1 v A1 1 puts A1 position 1 second, continuing its alternation from week to week.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 1), this.FindTeamInDivision(divA1, 1), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 2), this.FindTeamInDivision(divB2, 1), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 6), this.FindTeamInDivision(divA3, 6), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 3), this.FindTeamInDivision(divA1, 6), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 5), this.FindTeamInDivision(divA2, 2), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 5), this.FindTeamInDivision(divA3, 2), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 1), this.FindTeamInDivision(divA2, 5), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 4), this.FindTeamInDivision(divB1, 2), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 4), this.FindTeamInDivision(divB3, 3), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 3), this.FindTeamInDivision(divA3, 3), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 6), this.FindTeamInDivision(divB1, 3), Enums.GameType.RegularSeason, 4));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 4), this.FindTeamInDivision(divB3, 1), Enums.GameType.RegularSeason, 4));
            // Week 5 has two within-division games, A2 2 v 1 and A1 1 v 3. A1 is used as 4, 6, 2,
            // 5, 1, 3, and every other division likewise uses all six positions once.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 3), this.FindTeamInDivision(divB2, 5), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 2), this.FindTeamInDivision(divA1, 4), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 5), this.FindTeamInDivision(divB1, 4), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 2), this.FindTeamInDivision(divB3, 2), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 3), this.FindTeamInDivision(divB2, 4), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 1), this.FindTeamInDivision(divB1, 6), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 3), this.FindTeamInDivision(divA3, 3), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 6), this.FindTeamInDivision(divA3, 5), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 6), this.FindTeamInDivision(divB2, 3), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 2), this.FindTeamInDivision(divB2, 2), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 2), this.FindTeamInDivision(divA2, 1), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 5), this.FindTeamInDivision(divA2, 6), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 6), this.FindTeamInDivision(divA3, 4), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 5), this.FindTeamInDivision(divB1, 5), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 1), this.FindTeamInDivision(divA3, 1), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 4), this.FindTeamInDivision(divB2, 6), Enums.GameType.RegularSeason, 5));
            // A1 1 v 3 is A1 position 1's first game inside its own division; its next one is
            // against position 4 in week 7.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 1), this.FindTeamInDivision(divA1, 3), Enums.GameType.RegularSeason, 5));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 4), this.FindTeamInDivision(divB1, 1), Enums.GameType.RegularSeason, 5));
            // Week 6 has two within-division games, B1 6 v 2 and A1 4 v 6. Every slot appears
            // once; B2, for example, is used as 6, 4, 1, 2, 3, 5.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 6), this.FindTeamInDivision(divB3, 5), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 4), this.FindTeamInDivision(divA1, 2), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 4), this.FindTeamInDivision(divA2, 5), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 6), this.FindTeamInDivision(divB1, 2), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 3), this.FindTeamInDivision(divB3, 3), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 6), this.FindTeamInDivision(divB2, 1), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 2), this.FindTeamInDivision(divB1, 1), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 6), this.FindTeamInDivision(divB3, 4), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 2), this.FindTeamInDivision(divA3, 2), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 4), this.FindTeamInDivision(divA1, 6), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 3), this.FindTeamInDivision(divA2, 3), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 5), this.FindTeamInDivision(divA1, 5), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 4), this.FindTeamInDivision(divA2, 2), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 1), this.FindTeamInDivision(divB1, 3), Enums.GameType.RegularSeason, 6));
            // A3 5 v A1 1 makes A1 position 1 the second team in week 6.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 5), this.FindTeamInDivision(divA1, 1), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 5), this.FindTeamInDivision(divA2, 4), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 3), this.FindTeamInDivision(divB3, 1), Enums.GameType.RegularSeason, 6));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 1), this.FindTeamInDivision(divB3, 6), Enums.GameType.RegularSeason, 6));
            // Week 7 opens with A1 1 v 4, one of its four within-division games; the others are B1
            // 3 v 4, B2 1 v 3 and A2 4 v 1. All 36 slots appear once; A2, for example, is used as
            // 2, 3, 4, 1, 5, 6.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 1), this.FindTeamInDivision(divA1, 4), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 2), this.FindTeamInDivision(divB2, 4), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 3), this.FindTeamInDivision(divA2, 3), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 2), this.FindTeamInDivision(divA3, 6), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 2), this.FindTeamInDivision(divB1, 6), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 6), this.FindTeamInDivision(divB3, 2), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 3), this.FindTeamInDivision(divB1, 4), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 1), this.FindTeamInDivision(divB2, 3), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 1), this.FindTeamInDivision(divA3, 4), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 4), this.FindTeamInDivision(divA2, 1), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 5), this.FindTeamInDivision(divA3, 3), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 2), this.FindTeamInDivision(divA2, 6), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 4), this.FindTeamInDivision(divB1, 5), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 2), this.FindTeamInDivision(divA3, 1), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 5), this.FindTeamInDivision(divB2, 6), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 6), this.FindTeamInDivision(divA1, 3), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 5), this.FindTeamInDivision(divB2, 5), Enums.GameType.RegularSeason, 7));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 1), this.FindTeamInDivision(divA3, 5), Enums.GameType.RegularSeason, 7));
            // Week 8 starts with B3 2 v A1 1, so A1 position 1 is second. Three games stay within
            // one division: A2 3 v 5, A3 6 v 2 and A1 3 v 2.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 2), this.FindTeamInDivision(divA1, 1), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 3), this.FindTeamInDivision(divA2, 5), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 5), this.FindTeamInDivision(divB2, 2), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 6), this.FindTeamInDivision(divA1, 6), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 6), this.FindTeamInDivision(divA3, 2), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 1), this.FindTeamInDivision(divB1, 2), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 4), this.FindTeamInDivision(divA2, 6), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 4), this.FindTeamInDivision(divB1, 3), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 3), this.FindTeamInDivision(divB3, 3), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 6), this.FindTeamInDivision(divB3, 4), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 3), this.FindTeamInDivision(divA1, 2), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 5), this.FindTeamInDivision(divA1, 5), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 5), this.FindTeamInDivision(divB3, 6), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 1), this.FindTeamInDivision(divB3, 5), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 4), this.FindTeamInDivision(divB3, 1), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 4), this.FindTeamInDivision(divA2, 4), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 3), this.FindTeamInDivision(divA2, 2), Enums.GameType.RegularSeason, 8));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 1), this.FindTeamInDivision(divB1, 1), Enums.GameType.RegularSeason, 8));
            // Week 9 has three within-division games: A2 2 v 3, B3 1 v 2 and B2 2 v 6. B3 is used
            // as 1, 2, 3, 5, 6, 4, so the block again covers every slot once.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 4), this.FindTeamInDivision(divB2, 4), Enums.GameType.RegularSeason, 9));
            // A1 position 1 is first in week 9, against B1 position 6.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 1), this.FindTeamInDivision(divB1, 6), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 3), this.FindTeamInDivision(divA3, 3), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 6), this.FindTeamInDivision(divA3, 6), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 2), this.FindTeamInDivision(divA2, 3), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 1), this.FindTeamInDivision(divB3, 2), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 5), this.FindTeamInDivision(divB3, 3), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 1), this.FindTeamInDivision(divA1, 3), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 2), this.FindTeamInDivision(divB2, 1), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 5), this.FindTeamInDivision(divB1, 4), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 6), this.FindTeamInDivision(divA1, 4), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 5), this.FindTeamInDivision(divA2, 1), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 4), this.FindTeamInDivision(divB2, 5), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 2), this.FindTeamInDivision(divB2, 6), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 6), this.FindTeamInDivision(divA3, 1), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 4), this.FindTeamInDivision(divB1, 5), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 2), this.FindTeamInDivision(divB2, 3), Enums.GameType.RegularSeason, 9));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 2), this.FindTeamInDivision(divA3, 5), Enums.GameType.RegularSeason, 9));
            // Week 10 has three within-division games: B3 2 v 6, A1 4 v 2 and B2 5 v 2. A3 is used
            // as 6, 2, 3, 1, 5, 4.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 3), this.FindTeamInDivision(divB1, 3), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 3), this.FindTeamInDivision(divA2, 5), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 2), this.FindTeamInDivision(divB3, 6), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 4), this.FindTeamInDivision(divB3, 5), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 6), this.FindTeamInDivision(divB3, 1), Enums.GameType.RegularSeason, 10));
            // A3 6 v A1 1 makes A1 position 1 second again in week 10.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 6), this.FindTeamInDivision(divA1, 1), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 1), this.FindTeamInDivision(divA1, 6), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 3), this.FindTeamInDivision(divA2, 2), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 2), this.FindTeamInDivision(divA3, 2), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 4), this.FindTeamInDivision(divA1, 2), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 3), this.FindTeamInDivision(divA2, 4), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 4), this.FindTeamInDivision(divA1, 5), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 1), this.FindTeamInDivision(divB1, 5), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 1), this.FindTeamInDivision(divB3, 4), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 5), this.FindTeamInDivision(divB1, 1), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 5), this.FindTeamInDivision(divB2, 2), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 3), this.FindTeamInDivision(divA2, 6), Enums.GameType.RegularSeason, 10));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 6), this.FindTeamInDivision(divA3, 4), Enums.GameType.RegularSeason, 10));
            // Week 11 has only two within-division games, both in A2: 2 v 5 and 4 v 3. Every B
            // team this week plays a team from another division; B1 is used as 2, 3, 5, 1, 6, 4.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 5), this.FindTeamInDivision(divA3, 3), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 6), this.FindTeamInDivision(divA3, 5), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 2), this.FindTeamInDivision(divA2, 5), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 6), this.FindTeamInDivision(divB1, 2), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 3), this.FindTeamInDivision(divB3, 3), Enums.GameType.RegularSeason, 11));
            // A1 position 1 is first in week 11, against B2 position 1.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 1), this.FindTeamInDivision(divB2, 1), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 4), this.FindTeamInDivision(divA2, 3), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 1), this.FindTeamInDivision(divA3, 6), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 2), this.FindTeamInDivision(divB2, 3), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 5), this.FindTeamInDivision(divA1, 3), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 1), this.FindTeamInDivision(divA1, 4), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 1), this.FindTeamInDivision(divB2, 6), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 6), this.FindTeamInDivision(divB1, 6), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 4), this.FindTeamInDivision(divB2, 5), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 2), this.FindTeamInDivision(divA2, 1), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 4), this.FindTeamInDivision(divB1, 4), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 2), this.FindTeamInDivision(divB3, 2), Enums.GameType.RegularSeason, 11));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 5), this.FindTeamInDivision(divB2, 4), Enums.GameType.RegularSeason, 11));
            // Week 12 has no game inside a single division: all 18 games pair two different
            // divisions. Each of the 36 slots still appears once; A2, for example, is used as 1,
            // 4, 3, 5, 2, 6.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 1), this.FindTeamInDivision(divA3, 4), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 3), this.FindTeamInDivision(divA2, 4), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 4), this.FindTeamInDivision(divB3, 4), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 6), this.FindTeamInDivision(divA1, 2), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 3), this.FindTeamInDivision(divA1, 5), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 6), this.FindTeamInDivision(divB3, 6), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 3), this.FindTeamInDivision(divB3, 5), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 1), this.FindTeamInDivision(divB3, 1), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 2), this.FindTeamInDivision(divB1, 1), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 4), this.FindTeamInDivision(divB2, 2), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 5), this.FindTeamInDivision(divB1, 3), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 2), this.FindTeamInDivision(divA1, 6), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 3), this.FindTeamInDivision(divB2, 6), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 3), this.FindTeamInDivision(divA2, 2), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 5), this.FindTeamInDivision(divB1, 5), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 4), this.FindTeamInDivision(divA2, 6), Enums.GameType.RegularSeason, 12));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 5), this.FindTeamInDivision(divA3, 1), Enums.GameType.RegularSeason, 12));
            // B1 2 v A1 1 closes week 12 with A1 position 1 as the second team.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 2), this.FindTeamInDivision(divA1, 1), Enums.GameType.RegularSeason, 12));
            // Week 13 has four within-division games: B3 5 v 3, A2 4 v 5, B2 2 v 4 and B1 1 v 6.
            // B2 is used as 1, 3, 2, 4, 6, 5.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 2), this.FindTeamInDivision(divA3, 6), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 6), this.FindTeamInDivision(divB2, 1), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 5), this.FindTeamInDivision(divB3, 3), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 1), this.FindTeamInDivision(divB1, 2), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 4), this.FindTeamInDivision(divA2, 5), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 3), this.FindTeamInDivision(divA2, 2), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 4), this.FindTeamInDivision(divA3, 3), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 6), this.FindTeamInDivision(divB2, 3), Enums.GameType.RegularSeason, 13));
            // A1 position 1 is first in week 13, against A3 position 2.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 1), this.FindTeamInDivision(divA3, 2), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 2), this.FindTeamInDivision(divB2, 4), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 6), this.FindTeamInDivision(divB3, 2), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 4), this.FindTeamInDivision(divB1, 4), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 5), this.FindTeamInDivision(divA1, 4), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 1), this.FindTeamInDivision(divA2, 1), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 6), this.FindTeamInDivision(divA3, 5), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 3), this.FindTeamInDivision(divB2, 5), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 1), this.FindTeamInDivision(divB1, 6), Enums.GameType.RegularSeason, 13));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 5), this.FindTeamInDivision(divA2, 3), Enums.GameType.RegularSeason, 13));
            // Week 14 has two within-division games, A1 6 v 1 and A2 2 v 4. A3 is used as 6, 3, 4,
            // 1, 5, 2.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 5), this.FindTeamInDivision(divB3, 5), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 2), this.FindTeamInDivision(divB3, 6), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 1), this.FindTeamInDivision(divA1, 2), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 3), this.FindTeamInDivision(divB3, 4), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 6), this.FindTeamInDivision(divB1, 1), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 3), this.FindTeamInDivision(divB2, 2), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 6), this.FindTeamInDivision(divA2, 6), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 2), this.FindTeamInDivision(divB1, 5), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 4), this.FindTeamInDivision(divA3, 4), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 3), this.FindTeamInDivision(divB1, 3), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 3), this.FindTeamInDivision(divA1, 5), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 4), this.FindTeamInDivision(divA3, 1), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 4), this.FindTeamInDivision(divB2, 6), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 1), this.FindTeamInDivision(divA1, 3), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 5), this.FindTeamInDivision(divB2, 5), Enums.GameType.RegularSeason, 14));
            // A1 position 1 is second here. This is the only one of its four within-division games
            // in which it is not the first team.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 6), this.FindTeamInDivision(divA1, 1), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 2), this.FindTeamInDivision(divA2, 4), Enums.GameType.RegularSeason, 14));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 2), this.FindTeamInDivision(divB3, 1), Enums.GameType.RegularSeason, 14));
            // Week 15 has three within-division games: B3 4 v 3, B1 5 v 6 and A3 4 v 3. B1 is used
            // as 3, 2, 4, 1, 5, 6.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 6), this.FindTeamInDivision(divA3, 6), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 4), this.FindTeamInDivision(divB3, 3), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 4), this.FindTeamInDivision(divB1, 3), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 1), this.FindTeamInDivision(divA1, 6), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 5), this.FindTeamInDivision(divA2, 2), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 6), this.FindTeamInDivision(divA3, 2), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 5), this.FindTeamInDivision(divA2, 5), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 2), this.FindTeamInDivision(divB1, 2), Enums.GameType.RegularSeason, 15));
            // A1 position 1 is first in week 15 and again in week 16. This is the only place its
            // first-second alternation breaks.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 1), this.FindTeamInDivision(divB2, 3), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 3), this.FindTeamInDivision(divB1, 4), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 5), this.FindTeamInDivision(divA2, 1), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 1), this.FindTeamInDivision(divB2, 1), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 5), this.FindTeamInDivision(divA1, 4), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 6), this.FindTeamInDivision(divB3, 2), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 1), this.FindTeamInDivision(divB2, 4), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 5), this.FindTeamInDivision(divB1, 6), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 4), this.FindTeamInDivision(divA3, 3), Enums.GameType.RegularSeason, 15));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 2), this.FindTeamInDivision(divA2, 3), Enums.GameType.RegularSeason, 15));
            // Week 16 has two within-division games, B1 2 v 1 and A3 3 v 1. A1 is used as 3, 4, 1,
            // 6, 5, 2.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 2), this.FindTeamInDivision(divB1, 1), Enums.GameType.RegularSeason, 16));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 3), this.FindTeamInDivision(divA3, 4), Enums.GameType.RegularSeason, 16));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 4), this.FindTeamInDivision(divA1, 3), Enums.GameType.RegularSeason, 16));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 6), this.FindTeamInDivision(divB2, 6), Enums.GameType.RegularSeason, 16));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 6), this.FindTeamInDivision(divB1, 5), Enums.GameType.RegularSeason, 16));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 1), this.FindTeamInDivision(divA2, 6), Enums.GameType.RegularSeason, 16));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 3), this.FindTeamInDivision(divB2, 2), Enums.GameType.RegularSeason, 16));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 2), this.FindTeamInDivision(divB2, 5), Enums.GameType.RegularSeason, 16));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 4), this.FindTeamInDivision(divA3, 5), Enums.GameType.RegularSeason, 16));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 5), this.FindTeamInDivision(divB3, 4), Enums.GameType.RegularSeason, 16));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 3), this.FindTeamInDivision(divA3, 1), Enums.GameType.RegularSeason, 16));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 3), this.FindTeamInDivision(divA2, 4), Enums.GameType.RegularSeason, 16));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 4), this.FindTeamInDivision(divA2, 1), Enums.GameType.RegularSeason, 16));
            // A1 1 v B3 1: A1 position 1 is the first team for the second week running.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 1), this.FindTeamInDivision(divB3, 1), Enums.GameType.RegularSeason, 16));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 3), this.FindTeamInDivision(divB3, 5), Enums.GameType.RegularSeason, 16));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 6), this.FindTeamInDivision(divB3, 6), Enums.GameType.RegularSeason, 16));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 2), this.FindTeamInDivision(divA1, 5), Enums.GameType.RegularSeason, 16));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 2), this.FindTeamInDivision(divA1, 2), Enums.GameType.RegularSeason, 16));
            // Week 17 has a single within-division game, A1 2 v 6; the other 17 games pair
            // different divisions. B3 is used as 1, 4, 6, 5, 2, 3.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 1), this.FindTeamInDivision(divB2, 3), Enums.GameType.RegularSeason, 17));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 4), this.FindTeamInDivision(divA2, 2), Enums.GameType.RegularSeason, 17));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 6), this.FindTeamInDivision(divB1, 2), Enums.GameType.RegularSeason, 17));
            // B3 6 v A1 1 makes A1 position 1 second in week 17.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 6), this.FindTeamInDivision(divA1, 1), Enums.GameType.RegularSeason, 17));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 2), this.FindTeamInDivision(divA1, 6), Enums.GameType.RegularSeason, 17));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 1), this.FindTeamInDivision(divA3, 2), Enums.GameType.RegularSeason, 17));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 2), this.FindTeamInDivision(divA2, 5), Enums.GameType.RegularSeason, 17));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 5), this.FindTeamInDivision(divA2, 4), Enums.GameType.RegularSeason, 17));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 4), this.FindTeamInDivision(divB1, 4), Enums.GameType.RegularSeason, 17));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 5), this.FindTeamInDivision(divB2, 1), Enums.GameType.RegularSeason, 17));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 1), this.FindTeamInDivision(divA2, 3), Enums.GameType.RegularSeason, 17));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 6), this.FindTeamInDivision(divA3, 6), Enums.GameType.RegularSeason, 17));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 3), this.FindTeamInDivision(divA3, 3), Enums.GameType.RegularSeason, 17));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 5), this.FindTeamInDivision(divB1, 6), Enums.GameType.RegularSeason, 17));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 5), this.FindTeamInDivision(divB2, 4), Enums.GameType.RegularSeason, 17));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 1), this.FindTeamInDivision(divB3, 2), Enums.GameType.RegularSeason, 17));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 5), this.FindTeamInDivision(divB1, 3), Enums.GameType.RegularSeason, 17));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 4), this.FindTeamInDivision(divB3, 3), Enums.GameType.RegularSeason, 17));
            // Week 18 is the last block and has five within-division games: B2 1 v 6, A3 3 v 5, B1
            // 2 v 5, A1 1 v 2 and B3 1 v 6. Its positions again cover each division once; A2, for
            // example, is used as 3, 1, 5, 6, 2, 4.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 3), this.FindTeamInDivision(divA3, 1), Enums.GameType.RegularSeason, 18));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 1), this.FindTeamInDivision(divB2, 6), Enums.GameType.RegularSeason, 18));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 3), this.FindTeamInDivision(divA1, 3), Enums.GameType.RegularSeason, 18));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 6), this.FindTeamInDivision(divB2, 5), Enums.GameType.RegularSeason, 18));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 3), this.FindTeamInDivision(divA3, 5), Enums.GameType.RegularSeason, 18));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 2), this.FindTeamInDivision(divB1, 5), Enums.GameType.RegularSeason, 18));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 4), this.FindTeamInDivision(divA1, 4), Enums.GameType.RegularSeason, 18));
            // This is A1 position 1's eighteenth game and its tenth as the first team.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 1), this.FindTeamInDivision(divA1, 2), Enums.GameType.RegularSeason, 18));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 6), this.FindTeamInDivision(divA2, 1), Enums.GameType.RegularSeason, 18));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 5), this.FindTeamInDivision(divA3, 4), Enums.GameType.RegularSeason, 18));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA3, 2), this.FindTeamInDivision(divA2, 6), Enums.GameType.RegularSeason, 18));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 2), this.FindTeamInDivision(divB2, 2), Enums.GameType.RegularSeason, 18));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB1, 3), this.FindTeamInDivision(divB3, 4), Enums.GameType.RegularSeason, 18));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA2, 4), this.FindTeamInDivision(divA1, 5), Enums.GameType.RegularSeason, 18));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 1), this.FindTeamInDivision(divB3, 6), Enums.GameType.RegularSeason, 18));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB2, 3), this.FindTeamInDivision(divB3, 5), Enums.GameType.RegularSeason, 18));
            this.GetGames().Add(new Game(this.FindTeamInDivision(divB3, 2), this.FindTeamInDivision(divB1, 4), Enums.GameType.RegularSeason, 18));
            // After this game the list holds 324 games, 18 in each week from 1 to 18. Each of the
            // 36 division slots is used once per week, and so 18 times in all.
            this.GetGames().Add(new Game(this.FindTeamInDivision(divA1, 6), this.FindTeamInDivision(divB1, 1), Enums.GameType.RegularSeason, 18));
            // The tally runs only once the list is full. The 18 passed here matches the highest
            // week number given to Game and the number of week blocks above. It receives the
            // league parameter, not SessionState.CurrentLeague, which is where every team above
            // was read from.
            this.TallyTeamHomeAwayGames(league, 18);
        }
    }

}
