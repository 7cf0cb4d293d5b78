/*
 * Runs the league's off-season player movement and development. In free agency, each computer-run
 * team places salary bids on the best free agents at positions it needs. Free agents are then
 * visited from best rated down; each takes the highest processed bid or waits for a later day. A
 * signing updates the player, sends messages and news, and clears bids, and the day's state then
 * advances. Other members age players' attributes each year, shake up draft prospects and re-rank
 * them before camp, and cut low-value non-starters until a team is back under its cap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using ProtoBuf;

namespace PFS
{
    public sealed partial class League
    {
        /// <summary>
        /// Reads only the first game of the first schedule, so it assumes that schedule has at
        /// least one game; a null HomeTeam there is taken to mean the playoff bracket still needs
        /// seeding, and SeedPlayoffs(false) fills it.
        /// </summary>
        public void EnsureHomeTeamSet()
        {
            if (FindFirstSchedule().GetGames()[0].HomeTeam != null)
            {
                return;
            }

            SeedPlayoffs(false);
        }

        /// <summary>
        /// Returns a position multiplier as a fraction: QB 120 becomes 1.2, RB/LB/DE 1.0, K and P
        /// 0.2. Any position not in the switch keeps d at 0 and so returns 0.
        /// </summary>
        public static double GetPositionWeight(Enums.Position position)
        {
            double d = 0;
            switch (position)
            {
                case Enums.Position.QB:
                    d = 120;
                    break;
                case Enums.Position.RB:
                    d = 100;
                    break;
                case Enums.Position.FB:
                    d = 70;
                    break;
                case Enums.Position.G:
                    d = 80;
                    break;
                case Enums.Position.T:
                    d = 80;
                    break;
                case Enums.Position.C:
                    d = 80;
                    break;
                case Enums.Position.TE:
                    d = 75;
                    break;
                case Enums.Position.WR:
                    d = 95;
                    break;
                case Enums.Position.CB:
                    d = 95;
                    break;
                case Enums.Position.LB:
                    d = 100;
                    break;
                case Enums.Position.DE:
                    d = 100;
                    break;
                case Enums.Position.DT:
                    d = 90;
                    break;
                case Enums.Position.FS:
                    d = 80;
                    break;
                case Enums.Position.SS:
                    d = 80;
                    break;
                case Enums.Position.K:
                    d = 20;
                    break;
                case Enums.Position.P:
                    d = 20;
                    break;
            }

            return d * 0.01;
        }

        /// <summary>
        /// Runs one free agency day: computer-run teams bid, then free agents decide, then the
        /// league state moves to the next day. It reads GetState() to size the bidding and advances
        /// the state at the end, so each call handles exactly one day.
        /// </summary>
        public void RunFreeAgencyBidding()
        {
            // Before any roster or salary change, an unlocked league gets a new export key from
            // Guid.NewGuid().
            if (SessionState.CurrentLeague.IsUnlocked())
            {
                SessionState.CurrentLeague.SetExportKey(Guid.NewGuid());
            }

            // Holds each team's bid targets during the AI phase, then is reused for the league's
            // free-agent list in the signing phase.
            List<Player> availablePlayers;
            int availableNumberCount;

            // Start of AI
            foreach (Team team in GetTeams())
            {
                double maximum;
                double minimum;
                double salary;
                ContractBid currentOffer;
                // Human-run teams place no bids here; any bids they already hold in ContractBids
                // are still gathered and honoured in the signing phase below.
                if (!team.CPURun)
                {
                    continue;
                }
                // A fresh list per team keeps one team's targets from leaking into the next team's
                // bids.
                availablePlayers = new System.Collections.Generic.List<Player>();
                foreach (Enums.Position position in GameDataUtilities.AllPositions)
                {
                    // Application.DoEvents lets the Windows Forms message loop run so the UI stays
                    // responsive during this long loop.
                    Application.DoEvents();
                    availableNumberCount = 0;

                    // A team at or below its target count at a position looks at more players as
                    // the days pass: 2 on day 1, 4, 6, 8, then 10 on day 5. Pre-draft states match
                    // none of these checks and give 0. Example: 2 QBs with a target of 3 on day 3
                    // means the top 6 free-agent QBs are considered.
                    if (team.PositionCount(position) <= Draft.TargetPositionCountPerTeam(position))
                    {
                        if (SessionState.CurrentLeague.GetState() == Enums.LeagueState.FreeAgencyDay1)
                            availableNumberCount += 2;

                        if (SessionState.CurrentLeague.GetState() == Enums.LeagueState.FreeAgencyDay2)
                            availableNumberCount += 4;

                        if (SessionState.CurrentLeague.GetState() == Enums.LeagueState.FreeAgencyDay3)
                            availableNumberCount += 6;

                        if (SessionState.CurrentLeague.GetState() == Enums.LeagueState.FreeAgencyDay4)
                            availableNumberCount += 8;

                        if (SessionState.CurrentLeague.GetState() == Enums.LeagueState.FreeAgencyDay5)
                            availableNumberCount += 10;
                    }
                    else
                    {
                        // Above the target but under the max, the team still looks at a few
                        // players, taking a random count from NextIntBetween(0, 5).
                        availableNumberCount = GameDataUtilities.NextIntBetween(0, 5);
                    }

                    // Reaching the max count at a position overrides both cases above, so the team
                    // bids on nobody there.
                    if (team.PositionCount(position) >= Draft.MaxPositionCountPerTeam(position))
                    {
                        availableNumberCount = 0;
                    }

                    if (availableNumberCount > 0)
                    {
                        // Takes the highest-PlayerValue free agents at this position; if fewer
                        // exist than the count, Take simply returns what there is.
                        availablePlayers.AddRange((from p in GetFreeAgents()
                                                   where p.Position == position
                                                   orderby (p.PlayerValue) descending
                                                   select p into e
                                                   select e).Take<Player>(availableNumberCount).ToList<Player>());
                    }
                }

                foreach (Player player in availablePlayers)
                {
                    Application.DoEvents();
                    // Skipping players this team already bid on stops repeated days from stacking
                    // duplicate bids.
                    if (!team.HasBidOn(player.PlayerID))
                    {
                        currentOffer = new ContractBid();
                        currentOffer.TeamID = team.TeamID;
                        currentOffer.PlayerID = player.PlayerID;
                        currentOffer.Processed = false;
                        // The bid band starts at 50% to 110% of the negotiated salary. Example:
                        // 1,000,000 gives a band of 500,000 to 1,100,000.
                        salary = Player.GetNegotiatedSalary(player, true);
                        minimum = salary * 0.5;
                        maximum = salary * 1.1;

                        // The checks below leave the top of the band at 110%, except for a team
                        // over the max count at the position, where it drops to 90% (900,000 in
                        // the example above).
                        if (team.Players.Count > 0)
                        {
                            // if the salary is higher than the highest salary on the team,
                            // then use the top of the max salary spectrum.		
                            if (team.Players.Max(m => m.PlayerValue) < player.PlayerValue)
                            {
                                maximum = salary * 1.1;
                            }
                        }
                        if (team.PositionCount(player.Position) < Draft.TargetPositionCountPerTeam(player.Position))
                        {
                            maximum = salary * 1.1;
                        }
                        else if (team.PositionCount(player.Position) > Draft.MaxPositionCountPerTeam(player.Position))
                        {
                            maximum = salary * 0.9;
                        }

                        // Both ends of the band are clamped into the range from the player's
                        // minimum salary to the league maximum. Math.Max is applied last, so the
                        // player minimum wins if it is ever above the league maximum.
                        minimum = Math.Max(Math.Min(minimum, this.GetMaxSalary()), this.GetMinSalaryForPlayer(player));
                        maximum = Math.Max(Math.Min(maximum, this.GetMaxSalary()), this.GetMinSalaryForPlayer(player));

                        // get the middle of the min and max salariesz
                        salary = GameDataUtilities.NextGaussianBetween(minimum, maximum);

                        // protect against someone going over the cap!
                        while (salary > this.GetMaxSalary() || salary < this.GetMinSalaryForPlayer(player))
                        {
                            // Draws again until the salary lies between the player's minimum and
                            // the league maximum; since both band ends were already clamped into
                            // that range, any draw inside the band ends the loop.
                            salary = GameDataUtilities.NextGaussianBetween(minimum, maximum);
                        }

                        //protect against above going over the top off the teams cap
                        if (salary > team.SalaryRemaining)
                        {
                            // Capping at the team's remaining space can push the salary below the
                            // player's minimum; the clamp on the next statement then lifts it back
                            // to the minimum. So an offer can exceed SalaryRemaining when that
                            // space is smaller than the minimum.
                            salary = team.SalaryRemaining;
                        }

                        // The final offer is held to the range from the player's minimum to the
                        // league maximum, whatever the cap step above did.
                        currentOffer.Offer = Math.Max(Math.Min(salary, this.GetMaxSalary()), this.GetMinSalaryForPlayer(player));

                        // Contract length follows the offer's size. An offer equal to the band
                        // minimum, or under 1.5x the player minimum, gets 1 year, and under 3x
                        // gets NextGaussianInt(1, 3). Larger offers get 2 to 7 years on a roll
                        // above 75 of NextIntBetween(1, 100), else 2 to 4. Example: with a minimum
                        // of 500,000, an offer of 1,200,000 gets 1 year and 2,000,000 gets 1 to 3.
                        if (currentOffer.Offer.Equals(minimum) || currentOffer.Offer < this.GetMinSalaryForPlayer(player) * 1.5)
                        {
                            currentOffer.Years = 1;
                        }
                        else if (currentOffer.Offer < this.GetMinSalaryForPlayer(player) * 3)
                        {
                            currentOffer.Years = GameDataUtilities.NextGaussianInt(1, 3);
                        }
                        else if ((GameDataUtilities.NextIntBetween(1, 100)) > 75)
                        {
                            currentOffer.Years = GameDataUtilities.NextGaussianInt(2, 7);
                        }
                        else
                        {
                            currentOffer.Years = GameDataUtilities.NextGaussianInt(2, 4);
                        }

                        // Age limits apply only to multi-year offers and run in sequence, so the
                        // last matching age wins. A 36-year-old ends with NextIntBetween(1, 2) and
                        // anyone over 39 gets 1 year.
                        if (currentOffer.Years > 1)
                        {
                            //older players get fewer years					
                            if (player.Age > 30)
                            {
                                currentOffer.Years = GameDataUtilities.NextIntBetween(1, 3);
                            }

                            if (player.Age > 34)
                            {
                                currentOffer.Years = GameDataUtilities.NextIntBetween(1, 2);
                            }

                            if (player.Age > 39)
                            {
                                currentOffer.Years = 1;
                            }
                        }

                        // A bid is stored only if the team can afford it, or if it sits exactly at
                        // the player's minimum. This lets minimum deals through even when the team
                        // has less cap space than the offer.
                        if (currentOffer.Offer > 0)
                        {
                            if (team.SalaryRemaining >= currentOffer.Offer || currentOffer.Offer.Equals(this.GetMinSalaryForPlayer(player)))
                            {
                                team.ContractBids.Add(currentOffer);
                            }
                        }
                    }
                }
            }
            // End of AI

            // Start of players deciding where to go

            //compile all contract offers so that they can be processed

            System.Collections.Generic.List<ContractBid> tempOffers = new System.Collections.Generic.List<ContractBid>();

            // Gathers the bids of every team, human and computer, so that all of them can be
            // flagged before any player chooses.
            foreach (Team t2 in SessionState.CurrentLeague.GetTeams())
            {
                tempOffers.AddRange(t2.ContractBids);
            }

            foreach (var e in tempOffers)
            {
                // Bids created above start with Processed false; flipping them here makes them
                // eligible for the Processed filter used when a player picks a bid. Because these
                // are the same bid objects the teams hold, the flag sticks on the teams' lists.
                e.Processed = true;
            }

            //sort so that the best players get first crack at the signings
            availablePlayers = GetFreeAgents();
            // Players are handled from highest GetPlayerRating down, so stronger players sign
            // first. Each signing removes bids and can drop the winning team's other bids, so this
            // order changes who ends up where.
            System.Collections.Generic.List<Player> sortedPlayers = (from p in availablePlayers
                                                                     orderby GetPlayerRating(p) descending
                                                                     select p).ToList<Player>();

            foreach (Player player2 in sortedPlayers)
            {
                Application.DoEvents();
                //each player gets all offers
                List<ContractBid> offers = (from bidder in GetTeams() from b in bidder.ContractBids where b.PlayerID == player2.PlayerID select b).ToList<ContractBid>();

                // A player with no bids stays a free agent for this day.
                if (offers.Count == 0)
                {
                    continue;
                }

                // With one bid, or with several bids and a roll of 40 or less, the player may
                // wait. They sign only if some bid passes IsHighBid (Max over bools is true when
                // any is true) or it is FreeAgencyDay5. With several bids and a roll above 40, the
                // player signs at once.
                if (offers.Count <= 1 || GameDataUtilities.NextIntBetween(1, 100) <= 40)
                {
                    if (!offers.Max<ContractBid, bool>(IsHighBid) && GetState() != Enums.LeagueState.FreeAgencyDay5)
                    {
                        continue;
                    }
                }

                // Takes the largest processed offer; equal offers go to the team whose name sorts
                // first. If no bid is processed the result is null and the player stays unsigned.
                ContractBid acceptedOffer = offers.Where(r => r.Processed).OrderByDescending(o => o.Offer).ThenBy(s => s.Team.TeamName).FirstOrDefault<ContractBid>();
                if (acceptedOffer != null)
                {
                    // The day sentence and day label go into the messages below; states not listed
                    // leave both empty.
                    string text = "";
                    string text1 = "";
                    switch (GetState())
                    {
                        case Enums.LeagueState.FreeAgencyDay1:
                            {
                                text = "stated public interest in signing with your team during free agency day 1.";
                                text1 = "Free Agency Day 1";
                                break;
                            }
                        case Enums.LeagueState.FreeAgencyDay2:
                            {
                                text = "stated public interest in signing with your team during free agency day 2.";
                                text1 = "Free Agency Day 2";
                                break;
                            }
                        case Enums.LeagueState.FreeAgencyDay3:
                            {
                                text = "stated public interest in signing with your team during free agency day 3.";
                                text1 = "Free Agency Day 3";
                                break;
                            }
                        case Enums.LeagueState.FreeAgencyDay4:
                            {
                                text = "stated public interest in signing with your team during free agency day 4.";
                                text1 = "Free Agency Day 4";
                                break;
                            }
                        case Enums.LeagueState.FreeAgencyDay5:
                            {
                                text = "stated public interest in signing with your team during free agency day 5.";
                                text1 = "Free Agency Day 5";
                                break;
                            }
                        case Enums.LeagueState.PreDraftFreeAgencyDay1:
                            {
                                text = "stated public interest in signing with your team during pre-draft free agency day 1.";
                                text1 = "Pre-Draft Free Agency Day 1";
                                break;
                            }
                        case Enums.LeagueState.PreDraftFreeAgencyDay2:
                            {
                                text = "stated public interest in signing with your team during pre-draft free agency day 2.";
                                text1 = "Pre-Draft Free Agency Day 2";
                                break;
                            }
                        case Enums.LeagueState.PreDraftFreeAgencyDay3:
                            {
                                text = "stated public interest in signing with your team during pre-draft free agency day 3.";
                                text1 = "Pre-Draft Free Agency Day 3";
                                break;
                            }
                        case Enums.LeagueState.PreDraftFreeAgencyDay4:
                            {
                                text = "stated public interest in signing with your team during pre-draft free agency day 4.";
                                text1 = "Pre-Draft Free Agency Day 4";
                                break;
                            }
                        case Enums.LeagueState.PreDraftFreeAgencyDay5:
                            {
                                text = "stated public interest in signing with your team during pre-draft free agency day 5.";
                                text1 = "Pre-Draft Free Agency Day 5";
                                break;
                            }
                    }

                    // The player's team, salary and contract years are taken straight from the
                    // winning bid.
                    player2.TeamID = acceptedOffer.TeamID;
                    player2.Salary = acceptedOffer.Offer;
                    player2.ContractYears = acceptedOffer.Years;
                    if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
                    {
                        // Morale rises by a random amount from 10 up to 10 per contract year, then
                        // is clamped to 1–100. Example: a 3-year deal adds NextIntBetween(10, 30).
                        player2.Personality.Morale += GameDataUtilities.NextIntBetween(10, player2.ContractYears * 10);
                        player2.Personality.Morale = GameDataUtilities.Clamp(player2.Personality.Morale, 1, 100);
                    }

                    Team tempTeam = GetTeamById(acceptedOffer.TeamID);

                    // The signing team gets a FreeAgentSigning message with the day sentence and a
                    // Transaction message with the day label. The player gets a PlayerHistory
                    // entry, and a human-run team also gets an EMail.
                    Message teamMessage = new Message();
                    teamMessage.TeamID = tempTeam.TeamID;
                    teamMessage.Type = Enums.MessageType.FreeAgentSigning;
                    teamMessage.Subject = "Free Agency Signing";
                    teamMessage.Text = string.Format("The Team {0} has agreed to a contract with {1}, who will play for {2} years at a total of {3:C}. {4}", new object[] { tempTeam.TeamName, player2.FullNameWithPosition, acceptedOffer.Years, GameDataUtilities.FormatNumber(acceptedOffer.Offer), text });
                    teamMessage.From = "Player Personnel Director";
                    tempTeam.Messages.Add(teamMessage);

                    Message playerMessage = new Message();
                    playerMessage.TeamID = tempTeam.TeamID;
                    playerMessage.Type = Enums.MessageType.Transaction;
                    playerMessage.Subject = "Free Agency Signing";
                    playerMessage.Text = string.Format("The Team {0} has agreed to a contract with {1}, who will play for {2} years at a total of {3:C}. {4}", new object[] { tempTeam.TeamName, player2.FullNameWithPosition, acceptedOffer.Years, GameDataUtilities.FormatNumber(acceptedOffer.Offer), text1 });
                    playerMessage.From = "Player Personnel Director";
                    playerMessage.Week = -99;
                    tempTeam.Messages.Add(playerMessage);

                    Message transactionMessage1 = new Message();
                    transactionMessage1.Type = Enums.MessageType.PlayerHistory;
                    transactionMessage1.Text = string.Format("{0} signed the free agent for {1} years at {2:C}. Contract signed in week {3}.", new object[] { tempTeam.TeamName, acceptedOffer.Years, GameDataUtilities.FormatNumber(acceptedOffer.Offer), SessionState.CurrentLeague.GetCurrentSeason() });
                    player2.Messages.Add(transactionMessage1);

                    Message emailMessage;
                    if (!tempTeam.CPURun)
                    {
                        emailMessage = new Message();
                        emailMessage.TeamID = tempTeam.TeamID;
                        emailMessage.Type = Enums.MessageType.EMail;
                        emailMessage.Subject = "Free Agency Signing";
                        emailMessage.Text = string.Format("{0} has agreed to a contract with {1}, who will play for {2} years at a total of {3:C}", new object[] { tempTeam.TeamName, player2.FullNameWithPosition, acceptedOffer.Years, GameDataUtilities.FormatNumber(acceptedOffer.Offer) });
                        emailMessage.From = "Player Personnel Director";
                        tempTeam.Messages.Add(emailMessage);
                    }

                    // News is made only for deals longer than 2 years paying more than 75% of the
                    // league maximum salary, and only when a template with text is found for the
                    // position.
                    if (player2.ContractYears > 2 && player2.Salary > SessionState.CurrentLeague.GetMaxSalary() * 0.75)
                    {
                        NewsTemplate newsTemplate = GameDataUtilities.GetRandomNewsMessage(Enums.NewsMessageType.BigContract, player2.Position);
                        if (newsTemplate != null)
                        {
                            if (newsTemplate.GetText().Length > 0)
                            {
                                string important_text = newsTemplate.GetText();
                                NewsMessage newsMessage = new NewsMessage();
                                newsMessage.ArticleHeader = string.Format("Big Contract for {1} {0} with {2}", player2.Position, player2.FullName, player2.TeamAbbreviation);
                                newsMessage.PlayerID = player2.PlayerID;
                                newsMessage.TeamID = player2.TeamID;
                                newsMessage.Type = Enums.NewsMessageType.BigContract;
                                newsMessage.ArticleDate = DateTime.Now;
                                // Every NewsMessagePlaceholder enum name in the template is
                                // replaced, one by one, with the value ResolveNewsPlaceholder
                                // returns for this player; the result is then trimmed.
                                newsMessage.ArticleText = Enumerable.Cast<Enums.NewsMessagePlaceholder>(Enum.GetValues(typeof(Enums.NewsMessagePlaceholder)))
                                    .Aggregate<Enums.NewsMessagePlaceholder, string>(important_text,
                                    (current, placeholder) => current.Replace(placeholder.ToString(), Convert.ToString(GameDataUtilities.ResolveNewsPlaceholder(placeholder, null, player2))))
                                    .Trim();
                                SessionState.CurrentLeague.GetNewsMessages().Add(newsMessage);
                            }
                        }

                    }

                    // The player is added only if not already on the roster, so a player can't be
                    // listed twice.
                    if (tempTeam.Players.Count(w => w.PlayerID == player2.PlayerID) == 0)
                    {
                        tempTeam.Players.Add(player2);
                    }

                    // Removing from the free-agent list is fine mid-loop because the loop walks
                    // sortedPlayers, a separate list made by ToList.
                    GetFreeAgents().Remove(player2);

                    // Removes bids on the signed player from all teams. Human-run losing teams get
                    // an EMail that starts with the day sentence and names the winning team and
                    // terms.
                    foreach (Team t in GetTeams())
                    {
                        for (int i = 0; i < t.ContractBids.Count; i++)
                        {
                            ContractBid removeBid = t.ContractBids[i];
                            if (removeBid.PlayerID == player2.PlayerID)
                            {
                                if (!t.CPURun)
                                {
                                    if (t.TeamID != tempTeam.TeamID)
                                    {
                                        emailMessage = new Message();
                                        emailMessage.TeamID = t.TeamID;
                                        emailMessage.Type = Enums.MessageType.EMail;
                                        emailMessage.Subject = "Free Agency Lost";
                                        emailMessage.Text = string.Format((text + "  But in the end, they decided to sign with {0}, who will play for {2} years at a total of {3:C}"), new object[] { tempTeam.TeamName, player2.FullNameWithPosition, acceptedOffer.Years, GameDataUtilities.FormatNumber(acceptedOffer.Offer) });
                                        emailMessage.From = "Player Personnel Director";
                                        t.Messages.Add(emailMessage);
                                    }
                                }
                                t.ContractBids.Remove(removeBid);
                            }
                        }
                    }

                    // After the signing, the winner drops any remaining bid it can no longer
                    // afford by SalaryRemaining, or all of them once its roster is over 100. a--
                    // keeps the index on the next bid after a removal.
                    for (int a = 0; a < tempTeam.ContractBids.Count; a++)
                    {
                        Application.DoEvents();
                        ContractBid signingBid = tempTeam.ContractBids[a];
                        if (signingBid.Offer > tempTeam.SalaryRemaining || tempTeam.Players.Count > 100)
                        {
                            tempTeam.ContractBids.Remove(signingBid);
                            a--;
                        }
                    }
                }
            }
            // End of players deciding where to go

            switch (SessionState.CurrentLeague.GetState())
            {
                // Moves to the next day. Pre-draft day 5 calls GenerateFreeAgents instead of
                // setting a state. Free agency day 5 resets depth charts and signs replacements
                // for computer-run teams, then sets TrainingCamps. Any other state is left
                // unchanged.
                case Enums.LeagueState.PreDraftFreeAgencyDay1:
                    SetState(Enums.LeagueState.PreDraftFreeAgencyDay2);
                    break;
                case Enums.LeagueState.PreDraftFreeAgencyDay2:
                    SetState(Enums.LeagueState.PreDraftFreeAgencyDay3);
                    break;
                case Enums.LeagueState.PreDraftFreeAgencyDay3:
                    SetState(Enums.LeagueState.PreDraftFreeAgencyDay4);
                    break;
                case Enums.LeagueState.PreDraftFreeAgencyDay4:
                    SetState(Enums.LeagueState.PreDraftFreeAgencyDay5);
                    break;
                case Enums.LeagueState.PreDraftFreeAgencyDay5:
                    GenerateFreeAgents();
                    break;
                case Enums.LeagueState.FreeAgencyDay1:
                    SetState(Enums.LeagueState.FreeAgencyDay2);
                    break;
                case Enums.LeagueState.FreeAgencyDay2:
                    SetState(Enums.LeagueState.FreeAgencyDay3);
                    break;
                case Enums.LeagueState.FreeAgencyDay3:
                    SetState(Enums.LeagueState.FreeAgencyDay4);
                    break;
                case Enums.LeagueState.FreeAgencyDay4:
                    SetState(Enums.LeagueState.FreeAgencyDay5);
                    break;
                case Enums.LeagueState.FreeAgencyDay5:
                    //Reset each teams depth chart
                    foreach (Team team in GetTeams().Where(T => T.CPURun == true))
                    {
                        team.ResetDepthCharts();
                        this.SignReplacementPlayers(team, false);
                    }
                    SetState(Enums.LeagueState.TrainingCamps);
                    break;
            }
        }

        /// <summary>
        /// Ages every team and draft player by one year of attribute change. It picks random change
        /// ranges from age, position, potential and free-agent status, then applies them to each
        /// attribute and keeps a history snapshot.
        /// </summary>
        public void ApplyAnnualProgression()
        {
            if (SessionState.CurrentLeague.IsUnlocked())
            {
                SessionState.CurrentLeague.SetExportKey(Guid.NewGuid());
            }
            // SalaryByRank and BonusByRank are replaced with empty dictionaries at the start of
            // each progression.
            SessionState.SalaryByRank = new Dictionary<short, double>();
            SessionState.BonusByRank = new Dictionary<short, double>();

            foreach (Player player in GetTeamAndDraftPlayers())
            {
                // These default ranges apply to ages 28 to 30, the only ages that none of the
                // branches below change. The under-24 and under-28 branches set identical ranges.
                int attributeMinimumDecrementAmount = -4;
                int attributeMaximumDecrementAmount = 3;
                int attributeMinimumIncrementAmount = -5;
                int attributeMaximumIncrementAmount = 4;

                int minimumIntelligenceDecrementAmount = 0;
                int maximumIntelligenceDecrementAmount = 0;

                if (player.Age < 24)
                {
                    attributeMinimumDecrementAmount = -1;
                    attributeMaximumDecrementAmount = 2;
                    attributeMinimumIncrementAmount = -1;
                    attributeMaximumIncrementAmount = 3;

                    minimumIntelligenceDecrementAmount = -1;
                    maximumIntelligenceDecrementAmount = 1;
                }
                else if (player.Age < 28)
                {
                    attributeMinimumDecrementAmount = -1;
                    attributeMaximumDecrementAmount = 2;
                    attributeMinimumIncrementAmount = -1;
                    attributeMaximumIncrementAmount = 3;

                    minimumIntelligenceDecrementAmount = -1;
                    maximumIntelligenceDecrementAmount = 1;
                }
                else if (player.Age > 30)
                {
                    attributeMinimumDecrementAmount = -5;
                    attributeMaximumDecrementAmount = 1;
                    attributeMinimumIncrementAmount = -5;
                    attributeMaximumIncrementAmount = 1;

                    minimumIntelligenceDecrementAmount = -5;
                    maximumIntelligenceDecrementAmount = -1;
                }

                // The over-35 and over-37 checks run after the chain above and overwrite it in
                // turn, so a 38-year-old ends with the over-37 values.
                if (player.Age > 35)
                {
                    attributeMinimumDecrementAmount = -5;
                    attributeMaximumDecrementAmount = 1;
                    attributeMinimumIncrementAmount = -5;
                    attributeMaximumIncrementAmount = 1;

                    minimumIntelligenceDecrementAmount = -7;
                    maximumIntelligenceDecrementAmount = -2;
                }

                if (player.Age > 37)
                {
                    attributeMinimumDecrementAmount = -8;
                    attributeMaximumDecrementAmount = -1;
                    attributeMinimumIncrementAmount = -8;
                    attributeMaximumIncrementAmount = -1;

                    minimumIntelligenceDecrementAmount = -10;
                    maximumIntelligenceDecrementAmount = -3;
                }

                // QB, K and P get milder decline than the general over-35 and over-37 values,
                // which they replace.
                if (player.Position == Enums.Position.QB || player.Position == Enums.Position.K || player.Position == Enums.Position.P)
                {
                    if (player.Age > 35)
                    {
                        attributeMinimumDecrementAmount = -3;
                        attributeMaximumDecrementAmount = 1;
                        attributeMinimumIncrementAmount = -3;
                        attributeMaximumIncrementAmount = 1;

                        minimumIntelligenceDecrementAmount = -4;
                        maximumIntelligenceDecrementAmount = -2;
                    }

                    if (player.Age > 37)
                    {
                        attributeMinimumDecrementAmount = -5;
                        attributeMaximumDecrementAmount = -1;
                        attributeMinimumIncrementAmount = -5;
                        attributeMaximumIncrementAmount = -1;

                        minimumIntelligenceDecrementAmount = -6;
                        maximumIntelligenceDecrementAmount = -3;
                    }
                }

                // potential percentage
                if (GameDataUtilities.NextIntBetween(1, 100) < player.Attributes.Potential)
                {
                    if (player.Age < 27)
                    {
                        attributeMaximumDecrementAmount += 2;
                        attributeMaximumIncrementAmount += 3;
                    }
                    else
                    {
                        attributeMaximumDecrementAmount += 1;
                        attributeMaximumIncrementAmount += 1;
                    }
                }

                // Unsigned players (TeamID 0) lose 1 from both upper ends after the potential
                // bonus.
                if (player.TeamID == 0)
                {
                    //drop amount of progression for free agent guys.
                    attributeMaximumDecrementAmount -= 1;
                    attributeMaximumIncrementAmount -= 1;
                }

                // Each attribute adds a random amount from one of three ranges and is clamped to
                // 1–100. Agility, Arm and Strength use the decrement range; Intelligence and Speed
                // use the intelligence range; the rest use the increment range.
                player.Attributes.Accuracy = Math.Max(Math.Min(player.Attributes.Accuracy + GameDataUtilities.NextIntBetween(attributeMinimumIncrementAmount, attributeMaximumIncrementAmount), 100), 1);
                player.Attributes.Agility = Math.Max(Math.Min(player.Attributes.Agility + GameDataUtilities.NextIntBetween(attributeMinimumDecrementAmount, attributeMaximumDecrementAmount), 100), 1);
                player.Attributes.Arm = Math.Max(Math.Min(player.Attributes.Arm + GameDataUtilities.NextIntBetween(attributeMinimumDecrementAmount, attributeMaximumDecrementAmount), 100), 1);
                player.Attributes.RunBlocking = Math.Max(Math.Min(player.Attributes.RunBlocking + GameDataUtilities.NextIntBetween(attributeMinimumIncrementAmount, attributeMaximumIncrementAmount), 100), 1);
                player.Attributes.PassBlocking = Math.Max(Math.Min(player.Attributes.PassBlocking + GameDataUtilities.NextIntBetween(attributeMinimumIncrementAmount, attributeMaximumIncrementAmount), 100), 1);
                player.Attributes.Hands = Math.Max(Math.Min(player.Attributes.Hands + GameDataUtilities.NextIntBetween(attributeMinimumIncrementAmount, attributeMaximumIncrementAmount), 100), 1);
                player.Attributes.Intelligence = Math.Max(Math.Min(player.Attributes.Intelligence + GameDataUtilities.NextIntBetween(minimumIntelligenceDecrementAmount, maximumIntelligenceDecrementAmount), 100), 1);
                player.Attributes.Speed = Math.Max(Math.Min(player.Attributes.Speed + GameDataUtilities.NextIntBetween(minimumIntelligenceDecrementAmount, maximumIntelligenceDecrementAmount), 100), 1);
                player.Attributes.Strength = Math.Max(Math.Min(player.Attributes.Strength + GameDataUtilities.NextIntBetween(attributeMinimumDecrementAmount, attributeMaximumDecrementAmount), 100), 1);
                player.Attributes.Endurance = Math.Max(Math.Min(player.Attributes.Endurance + GameDataUtilities.NextIntBetween(attributeMinimumIncrementAmount, attributeMaximumIncrementAmount), 100), 1);
                player.Attributes.KickAccuracy = Math.Max(Math.Min(player.Attributes.KickAccuracy + GameDataUtilities.NextIntBetween(attributeMinimumIncrementAmount, attributeMaximumIncrementAmount), 100), 1);
                player.Attributes.KickDistance = Math.Max(Math.Min(player.Attributes.KickDistance + GameDataUtilities.NextIntBetween(attributeMinimumIncrementAmount, attributeMaximumIncrementAmount), 100), 1);
                player.Attributes.Tackling = Math.Max(Math.Min(player.Attributes.Tackling + GameDataUtilities.NextIntBetween(attributeMinimumIncrementAmount, attributeMaximumIncrementAmount), 100), 1);
                // Potential falls by 0 to 25 each year, whatever the age, and never goes below 1.
                player.Attributes.Potential = Math.Max(Math.Min(player.Attributes.Potential + GameDataUtilities.NextIntBetween(-25, 0), 100), 1);

                // When any snapshot has Sequence 0, the first snapshot in the list is given
                // Sequence -1.
                if (player.AttributeProgression.Where(p => p.Sequence == 0).FirstOrDefault() != null)
                {
                    player.AttributeProgression[0].Sequence = -1;
                }

                // The snapshot is appended after all changes, so it records this year's new
                // values.
                player.AttributeProgression.Add(player.Attributes.Clone());

                if (SessionState.CurrentLeague.GetPersonalitiesEnabled())
                {
                    player.UpdatePersonality();
                }
            }

            // Depth charts are reset for all teams after attributes change, since ratings may have
            // moved.
            foreach (Team team in GetTeams())
            {
                team.ResetDepthCharts();
            }
        }

        /// <summary>
        /// Shakes up upcoming draft prospects a little before camp, then re-ranks them. Nothing
        /// happens when GetUpcomingDraftPlayers returns null.
        /// </summary>
        public void ApplyTrainingCampVariance()
        {
            if (SessionState.CurrentLeague.IsUnlocked())
            {
                SessionState.CurrentLeague.SetExportKey(Guid.NewGuid());
            }
            if (SessionState.CurrentLeague.GetUpcomingDraftPlayers() != null)
            {
                foreach (Player player in SessionState.CurrentLeague.GetUpcomingDraftPlayers())
                {
                    // Most attributes move by NextIntBetween(-2, 2); Intelligence and Speed move
                    // by NextIntBetween(-1, 1). Each is clamped to 1–100.
                    player.Attributes.Accuracy = Math.Max(Math.Min(player.Attributes.Accuracy + GameDataUtilities.NextIntBetween(-2, 2), 100), 1);
                    player.Attributes.Agility = Math.Max(Math.Min(player.Attributes.Agility + GameDataUtilities.NextIntBetween(-2, 2), 100), 1);
                    player.Attributes.Arm = Math.Max(Math.Min(player.Attributes.Arm + GameDataUtilities.NextIntBetween(-2, 2), 100), 1);
                    player.Attributes.RunBlocking = Math.Max(Math.Min(player.Attributes.RunBlocking + GameDataUtilities.NextIntBetween(-2, 2), 100), 1);
                    player.Attributes.PassBlocking = Math.Max(Math.Min(player.Attributes.PassBlocking + GameDataUtilities.NextIntBetween(-2, 2), 100), 1);
                    player.Attributes.Hands = Math.Max(Math.Min(player.Attributes.Hands + GameDataUtilities.NextIntBetween(-2, 2), 100), 1);
                    player.Attributes.Intelligence = Math.Max(Math.Min(player.Attributes.Intelligence + GameDataUtilities.NextIntBetween(-1, 1), 100), 1);
                    player.Attributes.Speed = Math.Max(Math.Min(player.Attributes.Speed + GameDataUtilities.NextIntBetween(-1, 1), 100), 1);
                    player.Attributes.Strength = Math.Max(Math.Min(player.Attributes.Strength + GameDataUtilities.NextIntBetween(-2, 2), 100), 1);
                    player.Attributes.Endurance = Math.Max(Math.Min(player.Attributes.Endurance + GameDataUtilities.NextIntBetween(-2, 2), 100), 1);
                    player.Attributes.KickAccuracy = Math.Max(Math.Min(player.Attributes.KickAccuracy + GameDataUtilities.NextIntBetween(-2, 2), 100), 1);
                    player.Attributes.KickDistance = Math.Max(Math.Min(player.Attributes.KickDistance + GameDataUtilities.NextIntBetween(-2, 2), 100), 1);
                    player.Attributes.Tackling = Math.Max(Math.Min(player.Attributes.Tackling + GameDataUtilities.NextIntBetween(-2, 2), 100), 1);
                }

                // EvaluationPosition is a static on Player, shared by all players; it is cleared
                // before DraftPlayerValue is used for sorting, as in TrimTeamRoster.
                Player.EvaluationPosition = null;
                List<Player> sortedPlayers = (from p in SessionState.CurrentLeague.GetUpcomingDraftPlayers()
                                              orderby (p.DraftPlayerValue(0)) descending
                                              select p).ToList<Player>();

                // Ranks count up from 1 for the highest DraftPlayerValue. The old rank is kept in
                // PreviousDraftRank before it is overwritten, so rank changes can be compared.
                int i = 1;
                foreach (Player player2 in sortedPlayers)
                {
                    player2.PreviousDraftRank = player2.CurrentDraftRank;

                    player2.CurrentDraftRank = i;
                    i++;
                }
            }
        }

        /// <summary>
        /// Gives each team a random seed from 1 to 1000 and runs SignReplacementPlayers in the
        /// order of GetTeamRandomSeed. No team always gets first pick of replacements. Equal keys
        /// keep GetTeams order, since LINQ orderby is a stable sort.
        /// </summary>
        public void ProcessTeamsInRandomOrder()
        {
            foreach (Team team in SessionState.CurrentLeague.GetTeams())
            {
                team.RandomSeed = GameDataUtilities.NextIntBetween(1, 1000);
            }

            foreach (Team team2 in from T in GetTeams()
                                   orderby GetTeamRandomSeed(T)
                                   select T)
            {
                SignReplacementPlayers(team2, false);
            }

        }

        /// <summary>
        /// Computer-run teams, or any team when clearBids is true, sign replacements and then cut
        /// players until they are under the cap. A human-run team with clearBids false, or a league
        /// without the salary engine, is left untouched.
        /// </summary>
        public void TrimTeamRoster(Team currentTeam, bool clearBids)
        {
            if (!currentTeam.CPURun && !clearBids)
            {
                return;
            }
            if (!SessionState.CurrentLeague.GetUseSalaryEngine())
            {
                return;
            }

            Player.EvaluationPosition = null;
            // Replacements are signed first, and the cap is checked only after that.
            SignReplacementPlayers(currentTeam, clearBids);

            while (currentTeam.SalaryRemaining < 0)
            {
                // Each pass cuts the lowest-PlayerValue non-starter. The inner loop repeats until
                // SalaryRemaining is not negative; the outer loop then signs replacements again
                // and repeats if that put the team back over the cap.
                while (currentTeam.SalaryRemaining < 0)
                {
                    System.Collections.Generic.List<Player> mediocrePlayers = (from P in currentTeam.Players
                                                                               where !P.IsStarter
                                                                               orderby (P.PlayerValue)
                                                                               select P).ToList();

                    // With no non-starters left, the method returns even if the team is still over
                    // the cap.
                    if (mediocrePlayers.Count == 0)
                    {
                        return;
                    }

                    Player playerToCut = mediocrePlayers[0];

                    // The team gets a Transaction message and the player a PlayerHistory entry for
                    // the cut.
                    Message teamCutPlayerMessage = new Message();
                    teamCutPlayerMessage.TeamID = currentTeam.TeamID;
                    teamCutPlayerMessage.Type = Enums.MessageType.Transaction;
                    teamCutPlayerMessage.Subject = "Player Cut";
                    teamCutPlayerMessage.From = "Player Personnel Director";
                    teamCutPlayerMessage.Text = string.Format("This email is to inform you that {0} has decided to cut {1}", currentTeam.TeamName, playerToCut.FullNameWithPosition);
                    currentTeam.Messages.Add(teamCutPlayerMessage);

                    Message playerCutMessage = new Message();
                    playerCutMessage.Type = Enums.MessageType.PlayerHistory;
                    playerCutMessage.Text = string.Format("{0} has cut the player. Cut happened in week {1}.", currentTeam.TeamName, SessionState.CurrentLeague.GetCurrentSeason());
                    playerToCut.Messages.Add(playerCutMessage);

                    // UpdateCutSalaries runs while the player still has this TeamID and is still
                    // on the roster.
                    currentTeam.UpdateCutSalaries(playerToCut);

                    // Clearing TeamID marks the player as a free agent. PreviousTeamID records the
                    // team that cut them.
                    playerToCut.TeamID = 0;

                    playerToCut.PreviousTeamID = currentTeam.TeamID;
                    GetFreeAgents().Add(playerToCut);

                    // remove player from the team's list of players
                    currentTeam.Players.Remove(playerToCut);
                }

                // Signing replacements after the cuts can raise salary again, which is why the
                // outer loop checks the cap once more.
                SignReplacementPlayers(currentTeam, clearBids);
            }
        }
    }
}
