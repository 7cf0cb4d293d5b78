/*
 * Rolls the league into its next season and ends by choosing the next offseason state. It first
 * throws away news, play data and per-play lineups, moves the season number up and adds a new
 * schedule. For each team it then archives stats, tops up draft picks, folds the practice squad
 * and injured reserve back into the roster, shifts cut-salary charges, settles expiring contracts
 * and rolls for retirements. Players released here join the free-agent list, which is then handled
 * in its own pass with different retirement odds. After clearing re-signing flags and naming Hall
 * of Fame members, it creates a new draft. It then either stops at the first free-agency day, when
 * the salary engine is on, or builds the draft pool straight away.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PFS
{
    public sealed partial class League
    {
        /// <summary>
        /// This routine is called when this is the next offseason update to execute.
        /// Since all the update logic is called in a single thread, a long update
        /// routine can make the interface "unresponsive".  Thus, please call
        /// Application.DoEvents() frequently to be safe.
        /// </summary>
        public void AdvanceToNextSeason()
        {
            // The export key is replaced only while the league is unlocked, so a locked league
            // keeps the key it already had across the rollover.
            if (SessionState.CurrentLeague.IsUnlocked())
            {
                // Each rollover of an unlocked league gets a new random GUID as its export key.
                SessionState.CurrentLeague.SetExportKey(Guid.NewGuid());
            }

            // Next cleanup old newsmessages, and playdata to cut back on the size of the file
            SessionState.CurrentLeague.SetNewsMessages(null);
            // League-wide news and play data are dropped to shrink the saved league. News articles
            // written later in this method are added only if GetNewsMessages() returns a list
            // after this point.
            SessionState.CurrentLeague.SetPlayData(null);
            // Per-team news articles are discarded along with the league-wide news.
            foreach (Team currentTeam in SessionState.CurrentLeague.GetTeams())
            {
                currentTeam.NewsArticles = null;
            }

            // Each play's offensive and defensive lineup lists are emptied and then dropped, so
            // last season's regular-season plays hold no player lists before the games themselves
            // are discarded below.
            foreach (Game currentGame in FindFirstSchedule().GetGames())
            {
                System.Windows.Forms.Application.DoEvents();
                // Games without recorded play data are skipped.
                if (currentGame.GamePlayData != null)
                {
                    foreach (PlayData currentPlayData in currentGame.GamePlayData)
                    {
                        if (currentPlayData.OffensiveTeam != null)
                        {
                            currentPlayData.OffensiveTeam.Clear();
                            currentPlayData.OffensiveTeam = null;
                        }

                        if (currentPlayData.DefensiveTeam != null)
                        {
                            currentPlayData.DefensiveTeam.Clear();
                            currentPlayData.DefensiveTeam = null;
                        }
                    }
                }
            }

            // Playoff game slots can be null, as with rounds that were never filled, so each slot
            // is checked before its plays are read.
            foreach (Game currentGame in FindFirstSchedule().GetPlayoffGames())
            {
                if (currentGame != null)
                {
                    System.Windows.Forms.Application.DoEvents();
                    if (currentGame.GamePlayData != null)
                    {
                        foreach (PlayData currentPlayData in currentGame.GamePlayData)
                        {
                            if (currentPlayData.OffensiveTeam != null)
                            {
                                currentPlayData.OffensiveTeam.Clear();
                                currentPlayData.OffensiveTeam = null;
                            }

                            if (currentPlayData.DefensiveTeam != null)
                            {
                                currentPlayData.DefensiveTeam.Clear();
                                currentPlayData.DefensiveTeam = null;
                            }
                        }
                    }
                }
            }

            // The game lists are removed only after both loops above, because those loops read
            // them to reach the play data.
            FindFirstSchedule().SetGames(null);
            FindFirstSchedule().SetPlayoffGames(null);
            // first point the season to the new year
            SetCurrentSeason(GetCurrentSeason() + 1);

            // generate new schedule, with current season, provide league
            Schedule newSchedule = new Schedule(GetCurrentSeason(), SessionState.CurrentLeague);
            // The week counter restarts at zero for the new season, which the schedule created
            // just above belongs to.
            SessionState.CurrentLeague.SetMostRecentWeekProcessed(0);
            // The new schedule is appended to the league's schedules; earlier schedules stay in
            // the list.
            GetSchedules().Add(newSchedule);
            // Everything up to the free-agent pass is done one team at a time, and each team's
            // contract step feeds released players into the free-agent list.
            foreach (Team currentTeam in GetTeams())
            {
                System.Windows.Forms.Application.DoEvents();

                currentTeam.ResetDepthCharts();

                // PlayerList may be null, so it is cleared only when present; the Players roster
                // used below is a separate list.
                if (currentTeam.PlayerList != null)
                {
                    currentTeam.PlayerList.Clear();
                }

                currentTeam.Messages.Clear();
                // The finished season's regular and playoff stats are archived before the fields
                // are replaced. Reversing these steps would lose last season's totals.
                currentTeam.StatsCollection.Add(currentTeam.SeasonStats);
                currentTeam.PlayoffStatsCollection.Add(currentTeam.PlayoffStats);
                // Fresh stat objects are created for the new season number and tagged with this
                // team's id.
                currentTeam.SeasonStats = new PlayerStats(GetCurrentSeason(), null, null);
                currentTeam.SeasonStats.Team = currentTeam.TeamID;
                currentTeam.PlayoffStats = new PlayerStats(GetCurrentSeason(), null, null);
                currentTeam.PlayoffStats.Team = currentTeam.TeamID;

                // Check to make sure the team has a pick in each round
                List<DraftPick> existingDraftPicks = new List<DraftPick>();
                // The search list is built from every team's picks, not just this team's. A pick
                // traded away still carries this team as OriginalTeamID, so it is found and not
                // created a second time.
                foreach (Team loopTeam in SessionState.CurrentLeague.GetTeams())
                {
                    existingDraftPicks.AddRange(loopTeam.DraftPicks);
                }

                // tempRound 0 to 3 covers seasons S through S+3, where S is the new current
                // season. If GetDraftRounds() returns 7, a team that holds or traded none of its
                // own picks receives 28 new ones.
                for (int tempRound = 0; tempRound <= 3; tempRound++)
                {
                    for (int tempPickRound = 1; tempPickRound <= SessionState.CurrentLeague.GetDraftRounds(); tempPickRound++)
                    {
                        // A pick counts as present only when season, original team and round all
                        // match. Picks from other teams sitting on this team's list do not fill
                        // its own slots.
                        if (existingDraftPicks.FirstOrDefault(draftPick => 
                            draftPick.Season == GetCurrentSeason() + tempRound && draftPick.OriginalTeamID == currentTeam.TeamID && 
                            draftPick.Round == tempPickRound) == null)
                        {
                            // No pick was found, so give a team a pick
                            DraftPick newPick = new DraftPick(GetCurrentSeason() + tempRound, currentTeam.TeamID, tempPickRound, 0);
                            // Only original picks that are missing are created. Existing picks,
                            // including traded ones, are left with their current owner.
                            currentTeam.DraftPicks.Add(newPick);
                            // The new pick is also added to the local snapshot so it stays in step
                            // with the team's own list.
                            existingDraftPicks.Add(newPick);
                        }
                    }
                }

                // Remove practice squad guys and put them on the team
                while (currentTeam.PracticeSquad.Count > 0)
                {
                    // A practice-squad player is added to the roster only if no roster player has
                    // the same PlayerID. Either way the first entry is removed, so the loop always
                    // shrinks the list and ends.
                    if (currentTeam.Players.Count(currentPlayer => currentPlayer.PlayerID == currentTeam.PracticeSquad[0].PlayerID) == 0)
                    {
                        currentTeam.Players.Add(currentTeam.PracticeSquad[0]);
                    }

                    currentTeam.PracticeSquad.Remove(currentTeam.PracticeSquad[0]);
                }

                // Remove injured guys and put them on the team
                while (currentTeam.InjuredReserve.Count > 0)
                {
                    // Injured-reserve players rejoin the roster under the same duplicate check,
                    // and the list is emptied one head entry at a time.
                    if (currentTeam.Players.Count(currentPlayer => currentPlayer.PlayerID == currentTeam.InjuredReserve[0].PlayerID) == 0)
                    {
                        currentTeam.Players.Add(currentTeam.InjuredReserve[0]);
                    }

                    currentTeam.InjuredReserve.Remove(currentTeam.InjuredReserve[0]);
                }

                // Cut-salary charges move down one slot and the last slot starts at zero, so the
                // array needs at least seven entries. For example, [5,3,2,0,0,0,1] becomes
                // [3,2,0,0,0,1,0].
                currentTeam.CutSalaries[0] = currentTeam.CutSalaries[1];
                currentTeam.CutSalaries[1] = currentTeam.CutSalaries[2];
                currentTeam.CutSalaries[2] = currentTeam.CutSalaries[3];
                currentTeam.CutSalaries[3] = currentTeam.CutSalaries[4];
                currentTeam.CutSalaries[4] = currentTeam.CutSalaries[5];
                currentTeam.CutSalaries[5] = currentTeam.CutSalaries[6];
                currentTeam.CutSalaries[6] = 0.0;

                // The loop runs from the end of the roster because players can be removed inside
                // it; going backward keeps the indexes still to be visited valid.
                for (int intLoop = currentTeam.Players.Count - 1; intLoop >= 0; intLoop--)
                {
                    System.Windows.Forms.Application.DoEvents();

                    var player = currentTeam.Players[intLoop];
                    // Contracts change here only when the salary engine is on. With it off, years
                    // and salaries are left as they are and only the retirement pass below
                    // applies.
                    if (GetUseSalaryEngine())
                    {
                        // Contract years go down by one and never below zero. A player with one
                        // year left reaches 0 and counts as expiring; a player already at 0 stays
                        // at 0.
                        player.ContractYears = Math.Max(0, player.ContractYears - 1);

                        //Assign player's resign (probably extended) contract. If the current contract length is 0,
                        //and player has been flagged as having resigned.
                        if (player.Resigned && player.ContractYears == 0)
                        {
                            // A player flagged as re-signed whose contract has just run out takes
                            // the agreed ResignSalary and ResignContractYears. With those years
                            // above zero, the player skips the expiring branch below.
                            player.Salary = player.ResignSalary;
                            player.ContractYears = player.ResignContractYears;

                            if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
                            {
                                // Morale rises by a random amount from 10 up to ten times the new
                                // contract years, so a three-year deal adds roughly 10 to 30. The
                                // result is then clamped to the 1 to 100 range.
                                player.Personality.Morale += GameDataUtilities.NextIntBetween(10, player.ContractYears*10);
                                player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
                            }
                        }

                        //Player is expiring from current team & re-signing didn't happen, handle obvious departures!
                        if (player.ContractYears == 0)
                        {
                            // On a team not run by the CPU, an expiring player is released at
                            // once. The player gets TeamID 0, the old team is recorded and the
                            // player joins the free-agent list, where the pass below handles them
                            // again.
                            if (!(currentTeam.CPURun))
                            {
                                // release the players
                                player.TeamID = 0;
                                player.PreviousTeamID = currentTeam.TeamID;
                                GetFreeAgents().Add(player);
                                currentTeam.Players.Remove(player);
                            }
                            else
                            {
                                // let the computer set their salary and years
                                player.Salary = 0;
                                // Salary is zeroed before GetNegotiatedSalary is asked for the
                                // amount the player wants.
                                double salaryNeeded = Player.GetNegotiatedSalary(player, true);
                                // The CPU offers 80% of that amount, no lower than the player's
                                // minimum and no higher than the league maximum. An asking price
                                // of 10 becomes 8, while an asking price of 1 with a minimum of 1
                                // becomes 1, not 0.8.
                                salaryNeeded = Math.Min(SessionState.CurrentLeague.GetMaxSalary(), Math.Max(SessionState.CurrentLeague.GetMinSalaryForPlayer(player), salaryNeeded * 0.8));
                                // check to see if player will resign or not, based on the amount and years needed
                                int contractYears = 1;

                                // Contract length is drawn at random only when the offer is above
                                // the player's minimum, otherwise it stays at one year. Players
                                // rated over 90 draw from 2 to 5 years, those over 80 from 1 to 4,
                                // and the rest from 1 to 3.
                                if (salaryNeeded > SessionState.CurrentLeague.GetMinSalaryForPlayer(player)) // in case they are signing to a different position
                                {
                                    if (player.PlayerRating > 90)
                                        contractYears = GameDataUtilities.NextGaussianInt(2, 5);
                                    else if (player.PlayerRating > 80)
                                        contractYears = GameDataUtilities.NextGaussianInt(1, 4);
                                    else
                                        contractYears = GameDataUtilities.NextGaussianInt(1, 3);
                                }

                                // A deal of more than one year that would carry the player past
                                // age 37 is refused, while one-year deals pass this test at any
                                // age. For example, age 35 plus 3 years gives 38, which is
                                // refused; age 36 with a single year passes.
                                bool resigned = !(contractYears > 1 && player.Age + contractYears > 37);

                                // Low-rated players are let go: at or below 40 under relative
                                // ratings, or at or below 60 under absolute ratings.
                                if (resigned && GetPlayerRatingMethod() == Enums.RatingMethod.Relative && player.PlayerRating <= 40)
                                    resigned = false;
                                if (resigned && GetPlayerRatingMethod() == Enums.RatingMethod.Absolute && player.PlayerRating <= 60)
                                    resigned = false;

                                // When the team is more than 10% of the cap over its limit, it
                                // keeps only players who sign for their minimum. With a cap of 200
                                // the line is -20, so a team at -25 keeps no one asking more than
                                // the minimum.
                                if (resigned && salaryNeeded > SessionState.CurrentLeague.GetMinSalaryForPlayer(player) && currentTeam.SalaryRemaining < (-0.1 * SessionState.CurrentLeague.GetSalaryCap()))
                                    resigned = false;

                                // A random roll from -30 to 105 above the player's rating ends the
                                // deal, so higher ratings stay more often. A player rated 80
                                // leaves on any roll from 81 up.
                                if (resigned && GameDataUtilities.NextIntBetween(-30, 105) > player.PlayerRating)
                                    resigned = false;

                                if (resigned && SessionState.CurrentLeague.GetPersonalitiesEnabled())
                                {
                                    // Loyalty sets the chance that the player stays: above 80
                                    // gives 70, above 60 gives 60, below 20 gives 30, below 40
                                    // gives 40, and the rest keep 50. A roll from 1 to 100 above
                                    // that value means the player walks, so a loyalty of 70 stays
                                    // on about 60 rolls out of 100.
                                    int base_resign = 50;
                                    if (player.Personality.Loyalty > 80)
                                        base_resign = 7 * 10;
                                    else if(player.Personality.Loyalty > 60)
                                        base_resign = 6 * 10;
                                    else if(player.Personality.Loyalty < 20)
                                        base_resign = 3 * 10;
                                    else if(player.Personality.Loyalty < 40)
                                        base_resign = 4 * 10;

                                    if(GameDataUtilities.NextIntBetween(1, 100) > base_resign)
                                        resigned = false;
                                }

                                // A player who fails any of the checks above is released to free
                                // agency the same way as on a human-run team.
                                if (!(resigned))
                                {
                                    // release the players
                                    player.TeamID = 0;
                                    player.PreviousTeamID = currentTeam.TeamID;
                                    GetFreeAgents().Add(player);
                                    currentTeam.Players.Remove(player);
                                }
                                else
                                {
                                    // A player who passes every check signs the computed salary
                                    // and length on the same team.
                                    player.Salary = salaryNeeded;
                                    player.ContractYears = contractYears;

                                    if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
                                    {
                                        player.Personality.Morale += GameDataUtilities.NextIntBetween(10, player.ContractYears*10);
                                        player.Personality.Morale = GameDataUtilities.Clamp(player.Personality.Morale, 1, 100);
                                    }

                                    // The team's transaction message and the player's history
                                    // entry are both built from the new contract years and display
                                    // salary.
                                    Message message = new Message();
                                    message.From = StringTable.GetText(805555702);
                                    message.Type = Enums.MessageType.Transaction;
                                    message.PlayerID = player.PlayerID;
                                    message.TeamID = player.TeamID;
                                    message.Subject = StringTable.GetText(805558551);
                                    message.Text = string.Format(player.FullName + 
                                        StringTable.GetText(805558654), 
                                        contractYears, player.SalaryDisplay);
                                    message.Week = -100;
                                    Message tempTeamMessage = message;
                                    currentTeam.Messages.Add(tempTeamMessage);

                                    Message tempPlayerMessage = new Message();
                                    tempPlayerMessage.Type = Enums.MessageType.PlayerHistory;
                                    tempPlayerMessage.Text = string.Format(StringTable.GetText(805558463), contractYears, player.SalaryDisplay, SessionState.CurrentLeague.GetCurrentSeason());
                                    player.Messages.Add(tempPlayerMessage);

                                    // do news article about re-signing
                                    if (player.ResignContractYears > 2 && player.ResignSalary > (SessionState.CurrentLeague.GetMaxSalary() * 0.75))
                                    {
                                        // The news article is tied to the ResignContractYears and
                                        // ResignSalary thresholds in the condition above. Its
                                        // template is picked at random for the player's position,
                                        // and an empty or missing template means no article.
                                        NewsTemplate tempExtension = GameDataUtilities.GetRandomNewsMessage(Enums.NewsMessageType.BigExtension, player.Position);
                                        if (tempExtension != null && tempExtension.GetText().Length > 0)
                                        {
                                            string baseText = tempExtension.GetText();
                                            NewsMessage newNewsMessagePreseason = new NewsMessage();
                                            newNewsMessagePreseason.ArticleHeader = string.Format(StringTable.GetText(805558527),
                                                player.Position, player.FullName, player.TeamAbbreviation);
                                            newNewsMessagePreseason.PlayerID = player.PlayerID;
                                            newNewsMessagePreseason.TeamID = player.TeamID;
                                            newNewsMessagePreseason.Type = Enums.NewsMessageType.BigExtension;
                                            newNewsMessagePreseason.ArticleDate = DateTime.Now;
                                            // Aggregate passes the text through one replacement
                                            // for each value of NewsMessagePlaceholder, in enum
                                            // order. Each placeholder name wrapped on both sides
                                            // by the delimiter string from the string table is
                                            // replaced by ResolveNewsPlaceholder's text for this
                                            // player.
                                            baseText = ((Enums.NewsMessagePlaceholder[]) Enum.GetValues(typeof (Enums.NewsMessagePlaceholder))).Cast<Enums.NewsMessagePlaceholder>().Aggregate(baseText,
                                                (current, tempPlaceholder) => current.Replace(StringTable.GetString(805511256) + tempPlaceholder + StringTable.GetString(805511256), GameDataUtilities.ResolveNewsPlaceholder(tempPlaceholder, null, player)));
                                            newNewsMessagePreseason.ArticleText = baseText.Trim();
                                            // The article is kept only if the league has a news
                                            // list at this point; otherwise it is discarded.
                                            if ((SessionState.CurrentLeague.GetNewsMessages() != null))
                                            {
                                                SessionState.CurrentLeague.GetNewsMessages().Add(newNewsMessagePreseason);
                                            }
                                        }
                                    }

                                }

                            }
                        }   //if player.ContractYears == 0
                    }
                } // intloop

                // Now let player's retire
                for (int intLoop = currentTeam.Players.Count - 1; intLoop >= 0; intLoop--)
                {
                    // This second backward loop runs on every team, whether or not the salary
                    // engine is on, and it also sees players just re-signed.
                    System.Windows.Forms.Application.DoEvents();

                    var player = currentTeam.Players[intLoop];
                    // Injuries are wiped for every roster player before the retirement roll.
                    player.InjuryDesc = string.Empty;
                    player.InjurySeverity = 0;
                    // retireAdjust works as a rough percentage: the player retires when a roll
                    // from 1 to 100 comes in below it. Positions not listed in the switch start at
                    // zero.
                    int retireAdjust = 0;
                    // The base odds depend on position. Line and defensive positions draw from 1
                    // to 10, QB, WR, K and P from 1 to 4, and RB and FB from 5 to 10.
                    switch (player.Position)
                    {
                        case Enums.Position.G:
                        case Enums.Position.T:
                        case Enums.Position.C:
                        case Enums.Position.TE:
                        case Enums.Position.CB:
                        case Enums.Position.LB:
                        case Enums.Position.DT:
                        case Enums.Position.DE:
                        case Enums.Position.FS:
                        case Enums.Position.SS:
                            retireAdjust = GameDataUtilities.NextIntBetween(1, 10);
                            break;
                        case Enums.Position.QB:
                        case Enums.Position.WR:
                        case Enums.Position.K:
                        case Enums.Position.P:
                            retireAdjust = GameDataUtilities.NextIntBetween(1, 4);
                            break;
                        case Enums.Position.RB:
                        case Enums.Position.FB:
                            retireAdjust = GameDataUtilities.NextIntBetween(5, 10);
                            break;

                    }
                    // The age steps add up. For example, a 38-year-old lineman who drew 6 reaches
                    // 6+5+5+5+5=26, and at 40 a further 35 brings it to 61.
                    if (player.Age >= 32)
                        retireAdjust += 5;
                    if (player.Age >= 34)
                        retireAdjust += 5;
                    if (player.Age >= 36)
                        retireAdjust += 5;
                    if (player.Age >= 38)
                        retireAdjust += 5;
                    if (player.Age >= 40)
                        retireAdjust += 35;

                    // Older players with low morale get a small extra push toward retiring, but
                    // only when personalities are enabled.
                    if (SessionState.CurrentLeague.GetPersonalitiesEnabled() && player.Age > 32 && player.Personality.Morale < 35)
                        retireAdjust += 5;

                    // A player rated over 90 on either scale has the odds cut by 4, so a young
                    // star's low draw can drop to zero or below and rule out retirement.
                    if (player.AbsolutePlayerRating > 90 || player.RelativePlayerRating > 90)
                        retireAdjust -= 4;

                    // Players under the minimum age never retire in this pass. RB and FB can
                    // retire from 28, when only the position draw counts; for example, a
                    // 29-year-old RB who drew 7 retires on about 6 rolls out of 100.
                    int minAge = 32;
                    if (player.Position == Enums.Position.RB || player.Position == Enums.Position.FB)
                        minAge = 28;

                    if (player.Age >= minAge)
                    {
                        if (GameDataUtilities.NextIntBetween(1, 100) < retireAdjust)
                        {
                            Message tempPlayerMessage;
                            Message tempTeamMessage;
                            //Release the players
                            //messages for the team and for the player
                            Message newMessage = new Message();
                            // The team's message is built while player.TeamID still holds the
                            // team, because the id is reset only at the end of this branch.
                            newMessage.From = StringTable.GetText(805555702);
                            newMessage.Type = Enums.MessageType.Transaction;
                            newMessage.PlayerID = player.PlayerID;
                            newMessage.TeamID = player.TeamID;
                            newMessage.Subject = StringTable.GetText(805558477);
                            newMessage.Text = player.FullName + 
                                StringTable.GetText(805558335);
                            Message tempPlayerMessage1 = newMessage;
                            tempTeamMessage = tempPlayerMessage1;
                            currentTeam.Messages.Add(tempTeamMessage);
                            // The player is cleared for retirement first, and RetirementEligible
                            // then decides whether they enter the retired list. Either way the
                            // player leaves the team below; one who is not eligible is not added
                            // to any list here.
                            player.ClearPlayerForRetirement();
                            if (player.RetirementEligible())
                            {
                                Message tempTeamMessage1 = new Message();
                                tempTeamMessage1.Type = Enums.MessageType.PlayerHistory;
                                tempTeamMessage1.Text = string.Format(StringTable.GetText(805558307), GetCurrentSeason().ToString());
                                tempPlayerMessage = tempTeamMessage1;
                                player.Messages.Add(tempPlayerMessage);

                                // A retirement news article is written only for players with at
                                // least five seasons of experience.
                                if (player.Experience >= 5)
                                {
                                    NewsTemplate tempRetirement = GameDataUtilities.GetRandomNewsMessage(Enums.NewsMessageType.Retirement, player.Position);
                                    if (tempRetirement != null && tempRetirement.GetText().Length > 0)
                                    {
                                        string baseText = tempRetirement.GetText();
                                        NewsMessage newNewsMessagePreseason = new NewsMessage();
                                        newNewsMessagePreseason.ArticleHeader = string.Format(StringTable.GetText(805558295),
                                            player.Position, player.FullName, player.TeamAbbreviation);
                                        newNewsMessagePreseason.PlayerID = player.PlayerID;
                                        // The article keeps the player's old team id because
                                        // TeamID is set to 0 only after this block.
                                        newNewsMessagePreseason.TeamID = player.TeamID;
                                        newNewsMessagePreseason.Type = Enums.NewsMessageType.Retirement;
                                        newNewsMessagePreseason.ArticleDate = DateTime.Now;
                                        baseText = ((Enums.NewsMessagePlaceholder[]) Enum.GetValues(typeof (Enums.NewsMessagePlaceholder))).Cast<Enums.NewsMessagePlaceholder>().Aggregate(baseText,
                                        (current, tempPlaceholder) => current.Replace(StringTable.GetString(805511256) + tempPlaceholder + StringTable.GetString(805511256), GameDataUtilities.ResolveNewsPlaceholder(tempPlaceholder, null, 
                                        player)));
                                        newNewsMessagePreseason.ArticleText = baseText.Trim();
                                        if ((SessionState.CurrentLeague.GetNewsMessages() != null))
                                        {
                                            SessionState.CurrentLeague.GetNewsMessages().Add(newNewsMessagePreseason);
                                        }
                                    }
                                }

                                GetRetiredPlayers().Add(player);
                            }

                            // Retiring players get TeamID 0 and their previous team recorded, then
                            // are taken off the roster, which the backward loop allows.
                            player.TeamID = 0;
                            player.PreviousTeamID = currentTeam.TeamID;
                            currentTeam.Players.Remove(player);
                        }
                        else
                        {
                            // set the player info for the new year, play
                            player.InitializeNewSeason(GetCurrentSeason(), currentTeam.TeamID);

                        }

                    } // min age
                    else
                    {
                        // A player under the retirement age goes straight into the new season.
                        player.InitializeNewSeason(GetCurrentSeason(), currentTeam.TeamID);
                    }
                }  // loopers
            }

            // Figure out retirement and salaries for all free agents
            for (int intLoop = GetFreeAgents().Count - 1; intLoop >= 0; intLoop--)
            {
                System.Windows.Forms.Application.DoEvents();
                Message tempPlayerMessage;
                var player = GetFreeAgents()[intLoop];
                // Every free agent starts the new season with no contract, no salary and no
                // injury.
                player.ContractYears = 0;
                player.Salary = 0;
                player.InjuryDesc = string.Empty;
                player.InjurySeverity = 0;
                bool retire = false;
                // Free agents start at odds of 40, far higher than the 1 to 10 range that roster
                // players start from.
                int retireAdjust = 40;

                if (SessionState.CurrentLeague.GetPersonalitiesEnabled() && player.Age > 32 && player.Personality.Morale < 35)
                    retireAdjust += 10;

                // Only free agents older than 32 face the random retirement roll; younger ones
                // move on to the other checks below.
                if (player.Age > 32)
                    retire = true;
                // These rules replace the odds rather than adding to them, so any morale bonus is
                // lost when one applies. Under relative ratings, a 37-year-old rated 50 fails the
                // first test (50 < 40) and passes the second (50 < 60), which gives 80.
                if (GetPlayerRatingMethod() == Enums.RatingMethod.Relative)
                {
                    if (player.Age > 32 && player.PlayerRating < 40)
                        retireAdjust = 60;
                    if (player.Age > 36 && player.PlayerRating < 60)
                        retireAdjust = 80;
                }
                // The absolute-rating limits are 20 and 10 points above the relative ones. A
                // 34-year-old rated 55 gets odds of 60.
                if (GetPlayerRatingMethod() == Enums.RatingMethod.Absolute)
                {
                    if (player.Age > 32 && player.PlayerRating < 60)
                        retireAdjust = 60;
                    if (player.Age > 36 && player.PlayerRating < 70)
                        retireAdjust = 80;
                }
                if (retire)
                {
                    // With the base 40, a player over 32 retires on about 39 rolls out of 100.
                    if (GameDataUtilities.NextIntBetween(1, 100) < retireAdjust)
                    {
                        player.ClearPlayerForRetirement();
                        // A setter of a record also goes into the retired list even when not
                        // otherwise eligible. Anyone else who retires is simply dropped from the
                        // free agents.
                        if (player.RetirementEligible() || player.SetRecord)
                        {
                            Message tempTeamMessage1 = new Message();
                            tempTeamMessage1.Type = Enums.MessageType.PlayerHistory;
                            tempTeamMessage1.Text = string.Format(StringTable.GetText(805558307), GetCurrentSeason().ToString());
                            tempPlayerMessage = tempTeamMessage1;
                            player.Messages.Add(tempPlayerMessage);

                            if (player.Experience >= 5)
                            {
                                NewsTemplate tempRetirement = GameDataUtilities.GetRandomNewsMessage(Enums.NewsMessageType.Retirement, player.Position);
                                if (tempRetirement != null && tempRetirement.GetText().Length > 0)
                                {
                                    string baseText = tempRetirement.GetText();
                                    NewsMessage newNewsMessagePreseason = new NewsMessage();
                                    newNewsMessagePreseason.ArticleHeader = string.Format(StringTable.GetText(805558295),
                                        player.Position, player.FullName, player.TeamAbbreviation);
                                    newNewsMessagePreseason.PlayerID = player.PlayerID;
                                    newNewsMessagePreseason.TeamID = player.TeamID;
                                    newNewsMessagePreseason.Type = Enums.NewsMessageType.Retirement;
                                    newNewsMessagePreseason.ArticleDate = DateTime.Now;
                                    baseText = ((Enums.NewsMessagePlaceholder[]) Enum.GetValues(typeof (Enums.NewsMessagePlaceholder))).Cast<Enums.NewsMessagePlaceholder>().Aggregate(baseText,
                                        (current, tempPlaceholder) => current.Replace(StringTable.GetString(805511256) + tempPlaceholder + StringTable.GetString(805511256), GameDataUtilities.ResolveNewsPlaceholder(tempPlaceholder,
                                        null, player)));
                                    newNewsMessagePreseason.ArticleText = baseText.Trim();
                                    if ((SessionState.CurrentLeague.GetNewsMessages() != null))
                                    {
                                        SessionState.CurrentLeague.GetNewsMessages().Add(newNewsMessagePreseason);
                                    }
                                }
                            }

                            GetRetiredPlayers().Add(player);
                            GetFreeAgents().Remove(player);
                        }
                        else
                        {
                            GetFreeAgents().Remove(player);
                        }

                    }
                    else
                    {
                        // A free agent over 32 who survives the roll stays unsigned and starts the
                        // new season with team 0.
                        player.InitializeNewSeason(GetCurrentSeason(), 0);
                    }
                }
                else if (player.Age >= 25 && player.CareerStats.Games == 0)
                {
                    // A free agent aged 25 to 32 with no career games is removed from the free
                    // agents without a retirement entry.
                    GetFreeAgents().Remove(player);
                }
                else if (player.StatsCollection.Count > 2 && player.StatsCollection[player.StatsCollection.Count - 1].Games +
                    player.StatsCollection[player.StatsCollection.Count - 2].Games + player.StatsCollection[player.StatsCollection.Count - 3].Games == 0)
                {
                    // When the player's three latest stat seasons add up to zero games, the player
                    // is retired without a roll. The test needs more than two entries; with five
                    // entries, for example, indexes 4, 3 and 2 are summed.
                    player.ClearPlayerForRetirement();
                    if (player.RetirementEligible() || player.SetRecord)
                    {
                        Message tempTeamMessage1 = new Message();
                        tempTeamMessage1.Type = Enums.MessageType.PlayerHistory;
                        tempTeamMessage1.Text = string.Format(StringTable.GetText(805558307), GetCurrentSeason().ToString());
                        tempPlayerMessage = tempTeamMessage1;
                        player.Messages.Add(tempPlayerMessage);

                        if (player.Experience >= 5)
                        {
                            NewsTemplate tempRetirement = GameDataUtilities.GetRandomNewsMessage(Enums.NewsMessageType.Retirement, player.Position);
                            if (tempRetirement != null && tempRetirement.GetText().Length > 0)
                            {
                                string baseText = tempRetirement.GetText();
                                NewsMessage newNewsMessagePreseason = new NewsMessage();
                                newNewsMessagePreseason.ArticleHeader = string.Format(StringTable.GetText(805558295),
                                    player.Position, player.FullName, player.TeamAbbreviation);
                                newNewsMessagePreseason.PlayerID = player.PlayerID;
                                newNewsMessagePreseason.TeamID = player.TeamID;
                                newNewsMessagePreseason.Type = Enums.NewsMessageType.Retirement;
                                newNewsMessagePreseason.ArticleDate = DateTime.Now;
                                baseText = ((Enums.NewsMessagePlaceholder[]) Enum.GetValues(typeof (Enums.NewsMessagePlaceholder))).Cast<Enums.NewsMessagePlaceholder>().Aggregate(baseText,
                                    (current, tempPlaceholder) => current.Replace(StringTable.GetString(805511256) + tempPlaceholder + StringTable.GetString(805511256), GameDataUtilities.ResolveNewsPlaceholder(tempPlaceholder,
                                    null, player)));
                                newNewsMessagePreseason.ArticleText = baseText.Trim();
                                if ((SessionState.CurrentLeague.GetNewsMessages() != null))
                                {
                                    SessionState.CurrentLeague.GetNewsMessages().Add(newNewsMessagePreseason);
                                }
                            }
                        }

                        GetRetiredPlayers().Add(player);
                        GetFreeAgents().Remove(player);
                    }
                    else
                    {
                        GetFreeAgents().Remove(player);
                    }
                }
                else
                {
                    // Every other free agent simply moves into the new season unsigned.
                    player.InitializeNewSeason(GetCurrentSeason(), 0);
                }
            }

            //Clean up the list of resignings. For a full
            //save file, the players can make a big difference to the file size.
            foreach (Player player in SessionState.CurrentLeague.GetTeamAndDraftPlayers())
            {
                // Re-signing data is cleared on all team and draft players so unused offers do not
                // carry over. The checks only skip writes to fields that are already zero or
                // false.
                System.Windows.Forms.Application.DoEvents();
                //This means the players weren't resigned.
                if (player.ResignContractYears != 0) player.ResignContractYears = 0;
                if (player.Resigned) player.Resigned = false;
                if (player.ResignSalary != 0) player.ResignSalary = 0;
            }

            foreach (Player player in SessionState.CurrentLeague.GetFreeAgents())
            {
                // Free agents get the same clean-up; retired players are not included in either
                // loop.
                System.Windows.Forms.Application.DoEvents();
                //This means the players weren't resigned.
                if (player.ResignContractYears != 0) player.ResignContractYears = 0;
                if (player.Resigned) player.Resigned = false;
                if (player.ResignSalary != 0) player.ResignSalary = 0;
            }

            //If any HoF-Eligible retired players who started games had their last season
            //5 years ago then make them HoF members
            foreach (Player player in GetRetiredPlayers())
            {
                // A retired player is considered exactly when the last stat season plus 5 equals
                // the current season, for example last played in season 10 and now season 15.
                // Because GamesStarted above zero is checked first, a player with no starts is
                // skipped before their stats are indexed.
                if (!(player.HallOfFameMember) && player.CareerStats.GamesStarted > 0 && player.StatsCollection[player.StatsCollection.Count - 1].Season + 5 == SessionState.CurrentLeague.GetCurrentSeason())
                {
                    // The message is added only when the player is actually eligible.
                    player.HallOfFameMember = player.HallOfFameEligible;

                    // The history message is added only when HallOfFameEligible made the player a
                    // member. A player not eligible in that year does not meet the equality again
                    // in later seasons.
                    if (player.HallOfFameMember)
                    {
                        Message tempTeamMessage2 = new Message();
                        tempTeamMessage2.Type = Enums.MessageType.PlayerHistory;
                        tempTeamMessage2.Text = string.Format(StringTable.GetText(805535558), SessionState.CurrentLeague.GetCurrentSeason());
                        player.Messages.Add(tempTeamMessage2);
                    }
                }
            }

            // The new draft uses the league's round count, a name from the string table and the
            // new current season.
            Draft newDraft = new Draft(SessionState.CurrentLeague.GetDraftRounds(), StringTable.GetText(805529397), SessionState.CurrentLeague.GetCurrentSeason());
            SetCurrentDraft(newDraft);

            // With the salary engine on, the method stops in the first pre-draft free-agency state
            // and the draft pool is not built here.
            if (SessionState.CurrentLeague.GetUseSalaryEngine())
            {
                SetState(Enums.LeagueState.PreDraftFreeAgencyDay1);
                return;
            }

            // otherwise, continue to run this until we get back to the point where we can begin
            // the season again, but we are up one year
            GenerateFreeAgents();
            return;
        }

        /// <summary>
        /// Switches the league to the draft state and fills the upcoming draft pool for the season
        /// after the current one. A historical import loads real players for that season; otherwise
        /// random players are generated.
        /// </summary>
        private void GenerateFreeAgents()
        {
            // Update #2 After adding players
            SetState(Enums.LeagueState.Draft);
            // Any existing pool is emptied before it is replaced by a new empty list.
            if (SessionState.CurrentLeague.GetUpcomingDraftPlayers() != null)
            {
                SessionState.CurrentLeague.GetUpcomingDraftPlayers().Clear();
            }
            SessionState.CurrentLeague.SetUpcomingDraftPlayers(new List<Player>());

            // Historical leagues take their draft class from Draft.LoadPlayersForSeason and skip
            // random generation completely.
            if (SessionState.CurrentLeague.GetPlayerImportType() == Enums.PlayerImportType.Historical)
            {
                Draft.LoadPlayersForSeason(GetCurrentSeason() + 1, true, true);
                return;
            }

            // The pool size is the number of teams times the draft rounds plus 5. For example, 32
            // teams with 7 rounds gives 32 × 12 = 384 players.
            int intEachTeam = SessionState.CurrentLeague.GetTeams().Count * (GetDraftRounds() + 5);
            for (int intLoop = 1; intLoop <= intEachTeam; intLoop++)
            {
                Player tempPlayer = new Player(StringTable.GetText(805529417), SessionState.CurrentLeague.GetCurrentSeason() + 1);
                // Generated prospects are created for the coming season and start with no team.
                tempPlayer.TeamID = 0;
                SessionState.CurrentLeague.GetUpcomingDraftPlayers().Add(tempPlayer);
            }
        }

        /// <summary>
        /// Zeroes all twelve division and wildcard team ids on the first schedule, four divisions
        /// and two wildcards for each conference.
        /// </summary>
        public void ResetLeagueCounters()
        {
            FindFirstSchedule().SetNfcDivision1Id(0);
            FindFirstSchedule().SetNfcDivision2Id(0);
            FindFirstSchedule().SetNfcDivision3Id(0);
            FindFirstSchedule().SetNfcDivision4Id(0);
            FindFirstSchedule().SetNfcWildcard1Id(0);
            FindFirstSchedule().SetNfcWildcard2Id(0);
            FindFirstSchedule().SetAfcDivision1Id(0);
            FindFirstSchedule().SetAfcDivision2Id(0);
            FindFirstSchedule().SetAfcDivision3Id(0);
            FindFirstSchedule().SetAfcDivision4Id(0);
            FindFirstSchedule().SetAfcWildcard1Id(0);
            FindFirstSchedule().SetAfcWildcard2Id(0);
        }

        /// <summary>
        /// Activation does nothing except call SeedPlayoffs with true.
        /// </summary>
        public void ActivateLeague()
        {
            SeedPlayoffs(true);
        }
    }
}
