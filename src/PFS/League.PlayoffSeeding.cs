/*
 * Assigns playoff seeds from the current standings into the league's first schedule and, when
 * asked, writes the opening round of playoff games into that schedule. SeedPlayoffs does its work
 * only while the first playoff game has no home team. It then resets the league counters, orders
 * each conference's teams by standings, and lets the league format decide how many seeds each
 * conference gets and how each one is picked. Every pick is handed the IDs and divisions already
 * taken, so each pick depends on the ones before it and the picks must stay in sequence. The game
 * block reads seeds back through the schedule's slot getters, so it has to run after every slot
 * that format uses has been set.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Forms;
using System.Collections.Generic;
using ProtoBuf;
using System.Linq;

namespace PFS
{
    public sealed partial class League 
    {
        /// <summary>
        /// The whole body sits behind one check. If GetPlayoffGames()[0] already has a HomeTeam,
        /// the method does nothing: it does not reset counters, choose seeds or touch games, so a
        /// second call after games were written does no work. The check indexes entry 0, so the
        /// playoff game collection must hold at least one entry before this is called.
        /// addPlayoffGames controls only whether games are written; seeds are stored in the
        /// schedule either way.
        /// </summary>
        public void SeedPlayoffs(bool addPlayoffGames)
        {
            // Check to see if there are no playoff games in the schedule. Determine by seeing if first playoff game has null home team 
            if (this.FindFirstSchedule().GetPlayoffGames()[0].HomeTeam == null)
            {
                // Reset
                this.ResetLeagueCounters();

                // Get teams
                List<string> conWinningTeamsDivisionTracker = new List<string>();
                // Holds the divisions of teams already seeded from the second conference. It is
                // kept apart from the first conference's tracker, so picks in one conference never
                // feed the other's tracker. Only the pick calls that pass a tracker argument
                // receive it; calls that pass null do not see it.
                List<string> noncWinningTeamsDivisionTracker = new List<string>();

                // Holds the IDs of first-conference teams already seeded and is passed into every
                // pick for that conference, so a team taken earlier is part of what later picks
                // receive. For example, after a first seed with TeamID 7, the second pick receives
                // [7].
                List<int> aflWinners = new List<int>();
                // Plays the same role for the second conference. In the WLAF branch it also
                // receives the wildcard drawn from the combined pool, even when that team belongs
                // to the first conference.
                List<int> nflWinners = new List<int>();

                // Makes sense to create these outside of the following logic, since they both get applied in multiple situations.
                List<Team> aflOrderedTeamList = Team.GetOrderedTeamListByStandings(GetTeams().Where(IsFirstConferenceTeam).ToList());
                // Both lists are built once from GetTeams() through the one-argument standings
                // overload and reused by every pick in the chosen branch. Each later pick passes
                // one of these same lists together with the running ID and division lists, rather
                // than filtering the team set again. IsFirstConferenceTeam feeds the afl-named
                // list and IsSecondConferenceTeam feeds the nfl-named one.
                List<Team> nflOrderedTeamList = Team.GetOrderedTeamListByStandings(GetTeams().Where(IsSecondConferenceTeam).ToList());

                // These are declared without values, and each switch branch assigns only the seeds
                // it uses. The Custom28/30/36 branch never sets seed 4, and the two-seed branches
                // stop at seed 2. The code compiles because no seed is read outside the branch
                // that assigns it.
                Team aflSeed1, aflSeed2, aflSeed3, aflSeed4, aflSeed5, aflSeed6;
                // Second-conference seeds are written through the schedule's Afc-named setters,
                // while first-conference seeds go through the Nfc-named setters.
                Team nflSeed1, nflSeed2, nflSeed3, nflSeed4, nflSeed5, nflSeed6;

                // Each case group picks a fixed number of seeds per conference and, if requested,
                // pairs them into games. A format not named in any case leaves the switch with
                // nothing seeded or scheduled, but ResetLeagueCounters has already run by that
                // point.
                switch (GetLeagueFormat())
                {
                    // This group takes six seeds per conference. The first four picks pass the
                    // conference's division tracker with false, and the last two pass null with
                    // true. Four WildCard games follow, and seeds 1 and 2 of each conference get
                    // no game from this method.
                    case Enums.LeagueFormat.NFL:
                    case Enums.LeagueFormat.Custom40Team18Game:
                    case Enums.LeagueFormat.Custom72Team14Game:
                    case Enums.LeagueFormat.Custom50Team16Game:
                    case Enums.LeagueFormat.Custom56Team16Game:
                    case Enums.LeagueFormat.Custom32Team16Game:
                    case Enums.LeagueFormat.Custom72Team16Game:
                        // Every pick follows the same four steps. It asks the four-argument
                        // standings overload for a list, given the conference list, the IDs
                        // already taken and the tracker, and takes First(). It stores that team's
                        // TeamID in a schedule slot, then adds the team's Division and TeamID to
                        // the tracking lists. First() throws InvalidOperationException if the
                        // returned list is empty, so the conference needs enough teams for every
                        // pick the branch makes.
                        aflSeed1 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision1Id(aflSeed1.TeamID);
                        // The division and ID are added right after each pick so that the next
                        // call sees this team in its lists; moving these adds below the next pick
                        // would hand that pick lists missing this team. Trace: if seed 1 is TeamID
                        // 7 in division "East", seed 2's call gets aflWinners [7] and the tracker
                        // ["East"].
                        conWinningTeamsDivisionTracker.Add(aflSeed1.Division);
                        aflWinners.Add(aflSeed1.TeamID);

                        // The second pick receives lists holding one entry each, the third two and
                        // the fourth three, because each earlier pick has added to them by then.
                        aflSeed2 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision2Id(aflSeed2.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed2.Division);
                        aflWinners.Add(aflSeed2.TeamID);

                        aflSeed3 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision3Id(aflSeed3.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed3.Division);
                        aflWinners.Add(aflSeed3.TeamID);

                        aflSeed4 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision4Id(aflSeed4.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed4.Division);
                        aflWinners.Add(aflSeed4.TeamID);

                        // From seed 5 on, the call passes null in place of the tracker and true as
                        // the last argument, so the divisions collected so far are not handed to
                        // these picks. The IDs in aflWinners are still passed, now holding seeds 1
                        // through 4.
                        aflSeed5 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcWildcard1Id(aflSeed5.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed5.Division);
                        aflWinners.Add(aflSeed5.TeamID);

                        // By this pick aflWinners holds five IDs, so the sixth first-conference
                        // seed is chosen with every earlier seed of this conference in its ID
                        // list.
                        aflSeed6 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcWildcard2Id(aflSeed6.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed6.Division);
                        aflWinners.Add(aflSeed6.TeamID);

                        // The second conference repeats the same sequence with its own ordered
                        // list, ID list and tracker. None of the first conference's picks appear
                        // in the lists this pick receives.
                        nflSeed1 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision1Id(nflSeed1.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed1.Division);
                        nflWinners.Add(nflSeed1.TeamID);

                        nflSeed2 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision2Id(nflSeed2.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed2.Division);
                        nflWinners.Add(nflSeed2.TeamID);

                        nflSeed3 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision3Id(nflSeed3.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed3.Division);
                        nflWinners.Add(nflSeed3.TeamID);

                        nflSeed4 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision4Id(nflSeed4.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed4.Division);
                        nflWinners.Add(nflSeed4.TeamID);

                        // The second conference's seeds 5 and 6 are taken the same way as the
                        // first conference's, with null and true, and they fill the Afc wildcard
                        // slots.
                        nflSeed5 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcWildcard1Id(nflSeed5.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed5.Division);
                        nflWinners.Add(nflSeed5.TeamID);

                        nflSeed6 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcWildcard2Id(nflSeed6.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed6.Division);
                        nflWinners.Add(nflSeed6.TeamID);

                        // This block runs only after all twelve slots are set, because each Game
                        // is built from schedule getters that read back the slots written above.
                        // Entries 0 and 1 pair the first conference's third seed with its sixth
                        // and its fourth seed with its fifth. Entries 2 and 3 do the same for the
                        // second conference. No entry above 3 is written, and the collection needs
                        // at least four entries.
                        if (addPlayoffGames == true) {
                            // Leave Conference Championship games open.
                            // Set games
                            this.FindFirstSchedule().GetPlayoffGames()[0] = new Game(this.FindFirstSchedule().GetNfcDivision3Team(), this.FindFirstSchedule().GetNfcWildcard2Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                            // The Div4 slot meets the first wildcard, that is, seed 4 against seed
                            // 5 of the first conference, marked WildCard like the other three
                            // games.
                            this.FindFirstSchedule().GetPlayoffGames()[1] = new Game(this.FindFirstSchedule().GetNfcDivision4Team(), this.FindFirstSchedule().GetNfcWildcard1Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                            // The second conference's seed 3 meets its seed 6 at index 2, so the
                            // games stay grouped by conference: the first conference at 0–1 and
                            // the second at 2–3.
                            this.FindFirstSchedule().GetPlayoffGames()[2] = new Game(this.FindFirstSchedule().GetAfcDivision3Team(), this.FindFirstSchedule().GetAfcWildcard2Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                            // Seed 4 meets seed 5 of the second conference; this is the last
                            // playoff entry this branch writes.
                            this.FindFirstSchedule().GetPlayoffGames()[3] = new Game(this.FindFirstSchedule().GetAfcDivision4Team(), this.FindFirstSchedule().GetAfcWildcard1Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                        }
                        break;

                    // This branch takes the same six picks per conference as the NFL group, but
                    // only the first three use the division tracker. The fourth division slot is
                    // filled by the null/true form. The games also pair differently: seed 3
                    // against seed 4, and wildcard 1 against wildcard 2.
                    case Enums.LeagueFormat.Custom31Team16Game:
                        // Only the first three picks in each conference receive the tracker; it
                        // holds zero, one and then two divisions at those calls.
                        aflSeed1 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision1Id(aflSeed1.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed1.Division);
                        aflWinners.Add(aflSeed1.TeamID);

                        aflSeed2 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision2Id(aflSeed2.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed2.Division);
                        aflWinners.Add(aflSeed2.TeamID);

                        aflSeed3 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision3Id(aflSeed3.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed3.Division);
                        aflWinners.Add(aflSeed3.TeamID);

                        // Seed 4 goes into the Div4 slot even though it comes from the same
                        // null/true call as the wildcard seeds. The Div4 getter in the game block
                        // therefore returns this team.
                        aflSeed4 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcDivision4Id(aflSeed4.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed4.Division);
                        aflWinners.Add(aflSeed4.TeamID);

                        aflSeed5 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcWildcard1Id(aflSeed5.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed5.Division);
                        aflWinners.Add(aflSeed5.TeamID);

                        aflSeed6 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcWildcard2Id(aflSeed6.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed6.Division);
                        aflWinners.Add(aflSeed6.TeamID);

                        // The second conference repeats the 3 + 3 split with its own lists.
                        nflSeed1 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision1Id(nflSeed1.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed1.Division);
                        nflWinners.Add(nflSeed1.TeamID);

                        nflSeed2 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision2Id(nflSeed2.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed2.Division);
                        nflWinners.Add(nflSeed2.TeamID);

                        nflSeed3 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision3Id(nflSeed3.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed3.Division);
                        nflWinners.Add(nflSeed3.TeamID);

                        // As in the first conference, the Afc Div4 slot is filled by a null/true
                        // pick rather than a tracker pick.
                        nflSeed4 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcDivision4Id(nflSeed4.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed4.Division);
                        nflWinners.Add(nflSeed4.TeamID);

                        nflSeed5 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcWildcard1Id(nflSeed5.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed5.Division);
                        nflWinners.Add(nflSeed5.TeamID);

                        nflSeed6 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcWildcard2Id(nflSeed6.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed6.Division);
                        nflWinners.Add(nflSeed6.TeamID);

                        // Adjacent seeds are paired. Index 0 is first-conference seed 3 against
                        // seed 4, and index 1 is seed 5 against seed 6. Indexes 2 and 3 repeat
                        // that for the second conference. As in the NFL group, seeds 1 and 2 get
                        // no game here.
                        if (addPlayoffGames == true) {
                            // Leave Conference Championship games open.
                            // Set games
                            this.FindFirstSchedule().GetPlayoffGames()[0] = new Game(this.FindFirstSchedule().GetNfcDivision3Team(), this.FindFirstSchedule().GetNfcDivision4Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                            // Here the two wildcard-slot teams of a conference play each other
                            // instead of each facing a division-slot team.
                            this.FindFirstSchedule().GetPlayoffGames()[1] = new Game(this.FindFirstSchedule().GetNfcWildcard1Team(), this.FindFirstSchedule().GetNfcWildcard2Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                            this.FindFirstSchedule().GetPlayoffGames()[2] = new Game(this.FindFirstSchedule().GetAfcDivision3Team(), this.FindFirstSchedule().GetAfcDivision4Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                            // This is the last entry written, so the collection must reach index 3
                            // for this format.
                            this.FindFirstSchedule().GetPlayoffGames()[3] = new Game(this.FindFirstSchedule().GetAfcWildcard1Team(), this.FindFirstSchedule().GetAfcWildcard2Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                        }
                        break;

                    // This group takes six seeds per conference, with only two picked through the
                    // division tracker and four through null/true. The slots and game pairings
                    // match the NFL group, so here Div3 and Div4 hold teams from null/true picks.
                    case Enums.LeagueFormat.Custom24Team26Game:
                    case Enums.LeagueFormat.Custom24Team16Game:
                    case Enums.LeagueFormat.Custom24Team12Game:
                        // The tracker is empty at this first call and holds one division at the
                        // second call.
                        aflSeed1 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision1Id(aflSeed1.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed1.Division);
                        aflWinners.Add(aflSeed1.TeamID);

                        aflSeed2 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision2Id(aflSeed2.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed2.Division);
                        aflWinners.Add(aflSeed2.TeamID);

                        // From the third seed on, the tracker is no longer passed. aflWinners
                        // alone still carries the IDs of the seeds already taken, and each later
                        // pick adds to it.
                        aflSeed3 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcDivision3Id(aflSeed3.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed3.Division);
                        aflWinners.Add(aflSeed3.TeamID);

                        aflSeed4 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcDivision4Id(aflSeed4.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed4.Division);
                        aflWinners.Add(aflSeed4.TeamID);

                        aflSeed5 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcWildcard1Id(aflSeed5.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed5.Division);
                        aflWinners.Add(aflSeed5.TeamID);

                        aflSeed6 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcWildcard2Id(aflSeed6.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed6.Division);
                        aflWinners.Add(aflSeed6.TeamID);

                        // The second conference makes two tracker picks and then four null/true
                        // picks.
                        nflSeed1 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision1Id(nflSeed1.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed1.Division);
                        nflWinners.Add(nflSeed1.TeamID);

                        nflSeed2 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision2Id(nflSeed2.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed2.Division);
                        nflWinners.Add(nflSeed2.TeamID);

                        // From here nflWinners already holds the second conference's seeds 1 and
                        // 2, and the remaining four picks pass null for the tracker.
                        nflSeed3 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcDivision3Id(nflSeed3.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed3.Division);
                        nflWinners.Add(nflSeed3.TeamID);

                        nflSeed4 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcDivision4Id(nflSeed4.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed4.Division);
                        nflWinners.Add(nflSeed4.TeamID);

                        nflSeed5 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcWildcard1Id(nflSeed5.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed5.Division);
                        nflWinners.Add(nflSeed5.TeamID);

                        nflSeed6 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcWildcard2Id(nflSeed6.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed6.Division);
                        nflWinners.Add(nflSeed6.TeamID);

                        // The pairings match the NFL group: 3 v 6 and 4 v 5 in each conference,
                        // giving four WildCard games at indexes 0–3.
                        if (addPlayoffGames == true) {
                            // Leave Conference Championship games open.
                            // Set games
                            this.FindFirstSchedule().GetPlayoffGames()[0] = new Game(this.FindFirstSchedule().GetNfcDivision3Team(), this.FindFirstSchedule().GetNfcWildcard2Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                            // Div4 against Wildcard1 resolves to seed 4 against seed 5 of the
                            // first conference.
                            this.FindFirstSchedule().GetPlayoffGames()[1] = new Game(this.FindFirstSchedule().GetNfcDivision4Team(), this.FindFirstSchedule().GetNfcWildcard1Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                            // The second conference's 3 v 6 game is at index 2.
                            this.FindFirstSchedule().GetPlayoffGames()[2] = new Game(this.FindFirstSchedule().GetAfcDivision3Team(), this.FindFirstSchedule().GetAfcWildcard2Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                            this.FindFirstSchedule().GetPlayoffGames()[3] = new Game(this.FindFirstSchedule().GetAfcDivision4Team(), this.FindFirstSchedule().GetAfcWildcard1Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                        }
                        break;

                    // This group takes five seeds per conference: three tracker picks and two
                    // wildcard slots. The Div4 setters are never called here and aflSeed4/nflSeed4
                    // stay unassigned, so this method does not change the Div4 slots for these
                    // formats.
                    case Enums.LeagueFormat.Custom28Team16Game:
                    case Enums.LeagueFormat.Custom30Team16Game:
                    case Enums.LeagueFormat.Custom36Team18Game:
                        // The first three picks in this conference all receive the tracker, which
                        // grows from zero to two divisions across them.
                        aflSeed1 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision1Id(aflSeed1.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed1.Division);
                        aflWinners.Add(aflSeed1.TeamID);

                        aflSeed2 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision2Id(aflSeed2.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed2.Division);
                        aflWinners.Add(aflSeed2.TeamID);

                        aflSeed3 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision3Id(aflSeed3.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed3.Division);
                        aflWinners.Add(aflSeed3.TeamID);

                        // The code jumps from seed 3 to the seed-5 variable. This null/true pick
                        // fills the first wildcard slot, and aflWinners holds three IDs when it is
                        // called.
                        aflSeed5 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcWildcard1Id(aflSeed5.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed5.Division);
                        aflWinners.Add(aflSeed5.TeamID);

                        // With four IDs in aflWinners, this pick fills the second wildcard slot.
                        aflSeed6 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcWildcard2Id(aflSeed6.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed6.Division);
                        aflWinners.Add(aflSeed6.TeamID);

                        // The second conference uses the same 3 + 2 split.
                        nflSeed1 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision1Id(nflSeed1.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed1.Division);
                        nflWinners.Add(nflSeed1.TeamID);

                        nflSeed2 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision2Id(nflSeed2.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed2.Division);
                        nflWinners.Add(nflSeed2.TeamID);

                        nflSeed3 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision3Id(nflSeed3.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed3.Division);
                        nflWinners.Add(nflSeed3.TeamID);

                        // Like the first conference, the second conference's fourth pick goes
                        // straight to the wildcard slot with null and true.
                        nflSeed5 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcWildcard1Id(nflSeed5.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed5.Division);
                        nflWinners.Add(nflSeed5.TeamID);

                        nflSeed6 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcWildcard2Id(nflSeed6.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed6.Division);
                        nflWinners.Add(nflSeed6.TeamID);

                        // Only two games are written. The two wildcards of each conference meet at
                        // index 0 (first conference) and index 1 (second conference). The
                        // collection therefore needs at least two entries, and entries from index
                        // 2 up are left as they were. Seeds 1–3 get no game here.
                        if (addPlayoffGames == true) {
                            // Set games
                            this.FindFirstSchedule().GetPlayoffGames()[0] = new Game(this.FindFirstSchedule().GetNfcWildcard1Team(), this.FindFirstSchedule().GetNfcWildcard2Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                            // The second conference's wildcard game is at index 1, directly after
                            // the first conference's, not at index 2 as in the four-game formats.
                            this.FindFirstSchedule().GetPlayoffGames()[1] = new Game(this.FindFirstSchedule().GetAfcWildcard1Team(), this.FindFirstSchedule().GetAfcWildcard2Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.WildCard);
                        }
                        break;

                    // This group takes four seeds per conference. The first three picks pass null
                    // for the tracker but false as the last argument, the only branch using that
                    // combination. The fourth pick passes null with true. The tracker lists are
                    // never passed here, though they still receive each pick.
                    case Enums.LeagueFormat.Custom66Team30Game:
                        // With no tracker, aflWinners is the only history this call receives, and
                        // it is empty at this first pick.
                        aflSeed1 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, false).First();
                        this.FindFirstSchedule().SetNfcDivision1Id(aflSeed1.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed1.Division);
                        aflWinners.Add(aflSeed1.TeamID);

                        aflSeed2 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, false).First();
                        this.FindFirstSchedule().SetNfcDivision2Id(aflSeed2.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed2.Division);
                        aflWinners.Add(aflSeed2.TeamID);

                        aflSeed3 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, false).First();
                        this.FindFirstSchedule().SetNfcDivision3Id(aflSeed3.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed3.Division);
                        aflWinners.Add(aflSeed3.TeamID);

                        // The fourth seed switches the last argument to true while still passing
                        // null.
                        aflSeed4 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcDivision4Id(aflSeed4.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed4.Division);
                        aflWinners.Add(aflSeed4.TeamID);

                        // The second conference makes the same three null/false picks and then one
                        // null/true pick.
                        nflSeed1 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, false).First();
                        this.FindFirstSchedule().SetAfcDivision1Id(nflSeed1.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed1.Division);
                        nflWinners.Add(nflSeed1.TeamID);

                        nflSeed2 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, false).First();
                        this.FindFirstSchedule().SetAfcDivision2Id(nflSeed2.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed2.Division);
                        nflWinners.Add(nflSeed2.TeamID);

                        nflSeed3 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, false).First();
                        this.FindFirstSchedule().SetAfcDivision3Id(nflSeed3.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed3.Division);
                        nflWinners.Add(nflSeed3.TeamID);

                        // nflWinners holds three IDs when this call is made, and the pick fills
                        // the Afc Div4 slot.
                        nflSeed4 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcDivision4Id(nflSeed4.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed4.Division);
                        nflWinners.Add(nflSeed4.TeamID);

                        // Within each conference, seed 1 meets seed 4 and seed 2 meets seed 3, and
                        // each game is marked DivisionChampionship. The first conference fills
                        // indexes 0–1 and the second fills 2–3.
                        if (addPlayoffGames == true) {
                            // Leave Conference Championship games open.
                            // Set games
                            this.FindFirstSchedule().GetPlayoffGames()[0] = new Game(this.FindFirstSchedule().GetNfcDivision1Team(), this.FindFirstSchedule().GetNfcDivision4Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
                            // First-conference seed 2 meets seed 3 at index 1.
                            this.FindFirstSchedule().GetPlayoffGames()[1] = new Game(this.FindFirstSchedule().GetNfcDivision2Team(), this.FindFirstSchedule().GetNfcDivision3Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
                            // The second conference's 1 v 4 game sits at index 2.
                            this.FindFirstSchedule().GetPlayoffGames()[2] = new Game(this.FindFirstSchedule().GetAfcDivision1Team(), this.FindFirstSchedule().GetAfcDivision4Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
                            // Second-conference seed 2 meets seed 3 at index 3, the last entry
                            // this branch writes.
                            this.FindFirstSchedule().GetPlayoffGames()[3] = new Game(this.FindFirstSchedule().GetAfcDivision2Team(), this.FindFirstSchedule().GetAfcDivision3Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
                        }
                        break;

                    // This is the largest case group. It takes four seeds per conference, and
                    // every pick passes null and true, so aflWinners and nflWinners are the only
                    // history carried from pick to pick. The games pair 1 v 4 and 2 v 3 within
                    // each conference, marked DivisionChampionship.
                    case Enums.LeagueFormat.USFL8:
                    case Enums.LeagueFormat.USFL14:
                    case Enums.LeagueFormat.USFL18:
                    case Enums.LeagueFormat.AFLNFL:
                    case Enums.LeagueFormat.AFLNFL1966:
                    case Enums.LeagueFormat.AFLNFL1967:
                    case Enums.LeagueFormat.AFLNFL1968:
                    case Enums.LeagueFormat.Custom10Team13Game:
                    case Enums.LeagueFormat.Custom12Team13Game:
                    case Enums.LeagueFormat.Custom12Team16Game:
                    case Enums.LeagueFormat.Custom14Team13Game:
                    case Enums.LeagueFormat.Custom14Team14Game:
                    case Enums.LeagueFormat.Custom14Team16Game:
                    case Enums.LeagueFormat.Custom16Team16Game:
                    case Enums.LeagueFormat.Custom18Team14Game:
                    case Enums.LeagueFormat.Custom18Team16Game:
                    case Enums.LeagueFormat.Custom20Team16Game:
                        // Trace: the first call receives an empty aflWinners. After it, aflWinners
                        // holds one ID, so the second call gets one entry, the third two and the
                        // fourth three.
                        aflSeed1 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcDivision1Id(aflSeed1.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed1.Division);
                        aflWinners.Add(aflSeed1.TeamID);

                        aflSeed2 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcDivision2Id(aflSeed2.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed2.Division);
                        aflWinners.Add(aflSeed2.TeamID);

                        aflSeed3 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcDivision3Id(aflSeed3.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed3.Division);
                        aflWinners.Add(aflSeed3.TeamID);

                        aflSeed4 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcDivision4Id(aflSeed4.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed4.Division);
                        aflWinners.Add(aflSeed4.TeamID);

                        // The second conference follows the same all-null/true sequence, starting
                        // from an empty nflWinners.
                        nflSeed1 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcDivision1Id(nflSeed1.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed1.Division);
                        nflWinners.Add(nflSeed1.TeamID);

                        nflSeed2 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcDivision2Id(nflSeed2.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed2.Division);
                        nflWinners.Add(nflSeed2.TeamID);

                        nflSeed3 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcDivision3Id(nflSeed3.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed3.Division);
                        nflWinners.Add(nflSeed3.TeamID);

                        nflSeed4 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcDivision4Id(nflSeed4.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed4.Division);
                        nflWinners.Add(nflSeed4.TeamID);

                        // These are the same four DivisionChampionship games as in the Custom66
                        // branch, written at indexes 0–3.
                        if (addPlayoffGames == true) {
                            // Leave Conference Championship games open.
                            // Set games
                            this.FindFirstSchedule().GetPlayoffGames()[0] = new Game(this.FindFirstSchedule().GetNfcDivision1Team(), this.FindFirstSchedule().GetNfcDivision4Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
                            // The first conference's seed 2 meets its seed 3 at index 1.
                            this.FindFirstSchedule().GetPlayoffGames()[1] = new Game(this.FindFirstSchedule().GetNfcDivision2Team(), this.FindFirstSchedule().GetNfcDivision3Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
                            this.FindFirstSchedule().GetPlayoffGames()[2] = new Game(this.FindFirstSchedule().GetAfcDivision1Team(), this.FindFirstSchedule().GetAfcDivision4Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
                            this.FindFirstSchedule().GetPlayoffGames()[3] = new Game(this.FindFirstSchedule().GetAfcDivision2Team(), this.FindFirstSchedule().GetAfcDivision3Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
                        }
                        break;

                    // This group takes two seeds per conference, both from null/true picks. Each
                    // conference gets a single game pairing seed 1 with seed 2, marked
                    // ConferenceChampionship. Only indexes 0 and 1 are written.
                    case Enums.LeagueFormat.UFL:
                    case Enums.LeagueFormat.NFL1950:
                    case Enums.LeagueFormat.Custom6Team14Game:
                    case Enums.LeagueFormat.CFL:
                    case Enums.LeagueFormat.Custom10Team18Game:
                        // The first pick receives an empty aflWinners, and the second receives one
                        // ID.
                        aflSeed1 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcDivision1Id(aflSeed1.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed1.Division);
                        aflWinners.Add(aflSeed1.TeamID);

                        aflSeed2 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcDivision2Id(aflSeed2.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed2.Division);
                        aflWinners.Add(aflSeed2.TeamID);

                        // The second conference's two picks mirror the first conference's, drawing
                        // from nflOrderedTeamList.
                        nflSeed1 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcDivision1Id(nflSeed1.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed1.Division);
                        nflWinners.Add(nflSeed1.TeamID);

                        nflSeed2 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcDivision2Id(nflSeed2.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed2.Division);
                        nflWinners.Add(nflSeed2.TeamID);

                        // Index 0 holds the first conference's 1 v 2 game and index 1 holds the
                        // second conference's. Both games read back the Div1 and Div2 slots set
                        // just above.
                        if (addPlayoffGames == true) {
                            // Leave Championship games open.
                            // Set games
                            this.FindFirstSchedule().GetPlayoffGames()[0] = new Game(this.FindFirstSchedule().GetNfcDivision1Team(), this.FindFirstSchedule().GetNfcDivision2Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.ConferenceChampionship);
                            // The second conference's only game, its Div1 against its Div2.
                            this.FindFirstSchedule().GetPlayoffGames()[1] = new Game(this.FindFirstSchedule().GetAfcDivision1Team(), this.FindFirstSchedule().GetAfcDivision2Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.ConferenceChampionship);
                        }
                        break;

                    // This group has the same shape as the previous one, with two seeds per
                    // conference and 1 v 2 ConferenceChampionship games at indexes 0 and 1. Here,
                    // though, both picks pass the conference's division tracker with false, so the
                    // second pick receives the first seed's division.
                    case Enums.LeagueFormat.Custom16Team18Game:
                    case Enums.LeagueFormat.Custom20Team18Game:
                        // The tracker is still empty at this call; it holds one division by the
                        // next pick.
                        aflSeed1 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision1Id(aflSeed1.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed1.Division);
                        aflWinners.Add(aflSeed1.TeamID);

                        aflSeed2 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision2Id(aflSeed2.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed2.Division);
                        aflWinners.Add(aflSeed2.TeamID);

                        // The second conference uses its own tracker, so the first conference's
                        // two divisions are not in the tracker this call receives.
                        nflSeed1 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision1Id(nflSeed1.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed1.Division);
                        nflWinners.Add(nflSeed1.TeamID);

                        nflSeed2 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision2Id(nflSeed2.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed2.Division);
                        nflWinners.Add(nflSeed2.TeamID);

                        // The games are written at indexes 0 and 1 only, one per conference.
                        if (addPlayoffGames == true) {
                            // Leave Championship games open.
                            // Set games
                            this.FindFirstSchedule().GetPlayoffGames()[0] = new Game(this.FindFirstSchedule().GetNfcDivision1Team(), this.FindFirstSchedule().GetNfcDivision2Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.ConferenceChampionship);
                            // The second conference's 1 v 2 game is the last entry written.
                            this.FindFirstSchedule().GetPlayoffGames()[1] = new Game(this.FindFirstSchedule().GetAfcDivision1Team(), this.FindFirstSchedule().GetAfcDivision2Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.ConferenceChampionship);
                        }
                        break;

                    // The split is uneven: two seeds come from the first conference, one from the
                    // second, and one wildcard is drawn from both conferences at once. The
                    // pairings cross conferences: first-conference seed 1 meets the wildcard, and
                    // first-conference seed 2 meets the second conference's single seed.
                    case Enums.LeagueFormat.WLAF:
                    case Enums.LeagueFormat.Custom12Team16Game3Divisions:
                        // The first conference makes two tracker picks, as in the branch above.
                        aflSeed1 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision1Id(aflSeed1.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed1.Division);
                        aflWinners.Add(aflSeed1.TeamID);

                        aflSeed2 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision2Id(aflSeed2.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed2.Division);
                        aflWinners.Add(aflSeed2.TeamID);

                        // The second conference gets only one pick, using its tracker with false;
                        // that tracker is still empty when passed here.
                        nflSeed1 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision1Id(nflSeed1.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed1.Division);
                        // This add must happen before the combined wildcard pick below, because
                        // that pick's ID list is built from aflWinners and nflWinners at that
                        // moment. Trace: with first-conference seeds 3 and 8 and second-conference
                        // seed 12, the combined call receives [3, 8, 12].
                        nflWinners.Add(nflSeed1.TeamID);

                        // Wild card comes from both conferences together
                        Team wildCardWLAF = Team.GetOrderedTeamListByStandings(aflOrderedTeamList.Concat(nflOrderedTeamList).ToList(), aflWinners.Concat(nflWinners).ToList(), null, true).First();
                        // Concat followed by ToList builds new lists for this one call, so
                        // aflOrderedTeamList, nflOrderedTeamList, aflWinners and nflWinners
                        // themselves are not changed by it. The chosen team's ID goes into the
                        // first conference's wildcard slot, whichever conference the team belongs
                        // to.
                        this.FindFirstSchedule().SetNfcWildcard1Id(wildCardWLAF.TeamID);
                        // The wildcard's division goes into the second conference's tracker even
                        // when the team came from the first conference.
                        noncWinningTeamsDivisionTracker.Add(wildCardWLAF.Division);
                        // Its ID is likewise added to nflWinners, not aflWinners, regardless of
                        // the team's conference.
                        nflWinners.Add(wildCardWLAF.TeamID);

                        // Two games are written at indexes 0 and 1, each marked
                        // ConferenceChampionship.
                        if (addPlayoffGames == true) {
                            // Leave Championship games open.
                            // Set games
                            this.FindFirstSchedule().GetPlayoffGames()[0] = new Game(this.FindFirstSchedule().GetNfcDivision1Team(), this.FindFirstSchedule().GetNfcWildcard1Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.ConferenceChampionship);
                            // This is the only game in the method that always puts a team from an
                            // Afc-named slot against one from an Nfc-named slot.
                            this.FindFirstSchedule().GetPlayoffGames()[1] = new Game(this.FindFirstSchedule().GetNfcDivision2Team(), this.FindFirstSchedule().GetAfcDivision1Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.ConferenceChampionship);
                        }
                        break;

                    // This branch takes four seeds per conference: two tracker picks and two
                    // null/true picks. The games are 1 v 4 and 2 v 3 DivisionChampionship, so each
                    // tracker-picked seed faces a null/true pick, seed 1 against Div4 and seed 2
                    // against Div3.
                    case Enums.LeagueFormat.Custom16Team14Game:
                        // The tracker grows from empty to one division over the two tracker picks.
                        aflSeed1 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision1Id(aflSeed1.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed1.Division);
                        aflWinners.Add(aflSeed1.TeamID);

                        aflSeed2 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision2Id(aflSeed2.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed2.Division);
                        aflWinners.Add(aflSeed2.TeamID);

                        // From seed 3 on, only aflWinners carries the earlier picks; the tracker
                        // is no longer passed.
                        aflSeed3 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcDivision3Id(aflSeed3.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed3.Division);
                        aflWinners.Add(aflSeed3.TeamID);

                        aflSeed4 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcDivision4Id(aflSeed4.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed4.Division);
                        aflWinners.Add(aflSeed4.TeamID);

                        // The second conference makes the same two tracker picks followed by two
                        // null/true picks.
                        nflSeed1 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision1Id(nflSeed1.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed1.Division);
                        nflWinners.Add(nflSeed1.TeamID);

                        nflSeed2 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision2Id(nflSeed2.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed2.Division);
                        nflWinners.Add(nflSeed2.TeamID);

                        // nflWinners holds two IDs when this call is made.
                        nflSeed3 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcDivision3Id(nflSeed3.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed3.Division);
                        nflWinners.Add(nflSeed3.TeamID);

                        nflSeed4 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcDivision4Id(nflSeed4.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed4.Division);
                        nflWinners.Add(nflSeed4.TeamID);

                        // The games are written at indexes 0–3, first conference first.
                        if (addPlayoffGames == true) {
                            // Leave Conference Championship games open.
                            // Set games
                            this.FindFirstSchedule().GetPlayoffGames()[0] = new Game(this.FindFirstSchedule().GetNfcDivision1Team(), this.FindFirstSchedule().GetNfcDivision4Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
                            // First-conference seed 2 meets seed 3, and both of these slots came
                            // from different pick forms.
                            this.FindFirstSchedule().GetPlayoffGames()[1] = new Game(this.FindFirstSchedule().GetNfcDivision2Team(), this.FindFirstSchedule().GetNfcDivision3Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
                            this.FindFirstSchedule().GetPlayoffGames()[2] = new Game(this.FindFirstSchedule().GetAfcDivision1Team(), this.FindFirstSchedule().GetAfcDivision4Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
                            this.FindFirstSchedule().GetPlayoffGames()[3] = new Game(this.FindFirstSchedule().GetAfcDivision2Team(), this.FindFirstSchedule().GetAfcDivision3Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
                        }
                        break;

                    // This group takes four seeds per conference: three tracker picks, then one
                    // null/true pick for Div4. The games mirror the Custom16Team14Game branch,
                    // with 1 v 4 and 2 v 3 in each conference at indexes 0–3.
                    case Enums.LeagueFormat.Custom26Team14Game:
                    case Enums.LeagueFormat.NFL1970:
                    case Enums.LeagueFormat.Custom24Team14Game:
                    case Enums.LeagueFormat.Custom28Team14Game:
                        // Each of the first three picks receives the tracker, holding zero, one
                        // and then two divisions.
                        aflSeed1 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision1Id(aflSeed1.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed1.Division);
                        aflWinners.Add(aflSeed1.TeamID);

                        aflSeed2 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision2Id(aflSeed2.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed2.Division);
                        aflWinners.Add(aflSeed2.TeamID);

                        aflSeed3 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, conWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetNfcDivision3Id(aflSeed3.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed3.Division);
                        aflWinners.Add(aflSeed3.TeamID);

                        // The fourth seed is the only null/true pick here, so the Div4 slot, and
                        // with it seed 1's opponent, comes from that form.
                        aflSeed4 = Team.GetOrderedTeamListByStandings(aflOrderedTeamList, aflWinners, null, true).First();
                        this.FindFirstSchedule().SetNfcDivision4Id(aflSeed4.TeamID);
                        conWinningTeamsDivisionTracker.Add(aflSeed4.Division);
                        aflWinners.Add(aflSeed4.TeamID);

                        // The second conference repeats the three tracker picks with its own
                        // tracker.
                        nflSeed1 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision1Id(nflSeed1.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed1.Division);
                        nflWinners.Add(nflSeed1.TeamID);

                        nflSeed2 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision2Id(nflSeed2.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed2.Division);
                        nflWinners.Add(nflSeed2.TeamID);

                        nflSeed3 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, noncWinningTeamsDivisionTracker, false).First();
                        this.FindFirstSchedule().SetAfcDivision3Id(nflSeed3.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed3.Division);
                        nflWinners.Add(nflSeed3.TeamID);

                        // nflWinners holds three IDs when this call is made, and the pick fills
                        // the Afc Div4 slot.
                        nflSeed4 = Team.GetOrderedTeamListByStandings(nflOrderedTeamList, nflWinners, null, true).First();
                        this.FindFirstSchedule().SetAfcDivision4Id(nflSeed4.TeamID);
                        noncWinningTeamsDivisionTracker.Add(nflSeed4.Division);
                        nflWinners.Add(nflSeed4.TeamID);

                        // Only indexes 0–3 are written, so the collection must reach index 3 for
                        // these formats.
                        if (addPlayoffGames == true) {
                            // Leave Conference Championship games open.
                            // Set games
                            this.FindFirstSchedule().GetPlayoffGames()[0] = new Game(this.FindFirstSchedule().GetNfcDivision1Team(), this.FindFirstSchedule().GetNfcDivision4Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
                            // First-conference seed 2 meets seed 3, both from tracker picks.
                            this.FindFirstSchedule().GetPlayoffGames()[1] = new Game(this.FindFirstSchedule().GetNfcDivision2Team(), this.FindFirstSchedule().GetNfcDivision3Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
                            this.FindFirstSchedule().GetPlayoffGames()[2] = new Game(this.FindFirstSchedule().GetAfcDivision1Team(), this.FindFirstSchedule().GetAfcDivision4Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
                            this.FindFirstSchedule().GetPlayoffGames()[3] = new Game(this.FindFirstSchedule().GetAfcDivision2Team(), this.FindFirstSchedule().GetAfcDivision3Team(), Enums.GameType.Playoffs, Enums.PlayoffGameType.DivisionChampionship);
                        }
                        // Nothing after the switch saves or returns anything. All results are left
                        // in the schedule object returned by FindFirstSchedule and in the
                        // collection returned by GetPlayoffGames.
                        break;
                }
            }
        }
    }
}
