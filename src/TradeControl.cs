/*
 * A trade screen between two teams. The left combo picks a team, and its handler fills the right
 * combo with every other team plus the left player and pick lists; the right handler fills the
 * right lists. FillDraftPicks writes the checked-player salary sums into two labels, and both
 * submit paths later parse those same labels back to check the cap. Send dispatches on league type
 * to one of two submit paths. Each confirms, moves players and picks between the two Team objects,
 * posts messages, refreshes depth charts, rebuilds the lists and reassigns the draft order.
 */
using System;

using System.Timers;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PFS;
using static PFS.Enums;

public sealed partial class TradeControl : UserControl
{
    /// <summary>
    /// Builds the designer controls first, then fixes the culture used by the parsing and
    /// formatting below.
    /// </summary>
    public TradeControl()
    {
        InitializeComponent();
        // This changes the culture of the whole calling thread, not just this control, so later
        // code on the same thread also formats and parses with en-US rules, including the
        // double.Parse calls on label text in the submit paths.
        System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
    }

    /// <summary>
    /// Adds WS_EX_COMPOSITED to the base extended style with a bitwise OR, keeping every style bit
    /// the base already set, so Windows paints this control and its children double-buffered as
    /// one.
    /// </summary>
    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams handleParam = base.CreateParams;
            handleParam.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
            return handleParam;
        }
    }

    /// <summary>
    /// Load is wired in the designer; all list and combo setup waits until then instead of running
    /// in the constructor.
    /// </summary>
    private void TradeControl_Load(object sender, EventArgs e)
    {
        LoadControl();
    }

    /// <summary>
    /// The teams are bound through TeamName and TeamID on each Team object; both combos use the
    /// same property names.
    /// </summary>
    private void LoadControl()
    {
        cboTeamLeft.DisplayMember = "TeamName";
        cboTeamLeft.ValueMember = "TeamID";

        cboTeamRight.DisplayMember = "TeamName";
        cboTeamRight.ValueMember = "TeamID";

        // Career leagues offer only teams that are not CPU-run on the left, and lock that combo so
        // the user cannot switch to another team.
        if (SessionState.CurrentLeague.GetLeagueType() == LeagueType.Career)
        {
            cboTeamLeft.DataSource = SessionState.CurrentLeague.GetTeamsSorted("TeamName").Where(a => !a.CPURun).ToList();
            cboTeamLeft.Enabled = false;
            btnBreakdown.Text = "Coaching Staff";
        }
        else
        {
            cboTeamLeft.DataSource = SessionState.CurrentLeague.GetTeamsSorted("TeamName");
            btnBreakdown.Text = "Send Offer";
        }
        

        // Items[0] throws if the list is empty. cboTeamRight gets its items only inside
        // cboTeam1_SelectedIndexChanged, so the next line depends on that handler having already
        // run from the left combo's selection change.
        cboTeamLeft.SelectedItem = cboTeamLeft.Items[0];
        cboTeamRight.SelectedItem = cboTeamRight.Items[0];

        // The handlers ignore sender and e, so passing nulls is harmless; calling them directly
        // makes sure the right combo, all four lists and the labels are filled, whether or not
        // selection events fired.
        cboTeam1_SelectedIndexChanged(null, null);
        cboTeam2_SelectedIndexChanged(null, null);

        // Player items are Player objects; the list boxes show their FullName, while the code
        // reads the objects back out of CheckedItems.
        lboTeam1.DisplayMember = "FullName";
        lboTeam2.DisplayMember = "FullName";
        
        FillDraftPicks();
    }

    /// <summary>
    /// Despite its name, this only refreshes the four salary labels; no draft-pick list is touched
    /// here.
    /// </summary>
    private void FillDraftPicks()
    {
        // With the salary engine off, all four labels are blanked. The submit paths check the same
        // flag before parsing, so the blank text is never parsed.
        if (!SessionState.CurrentLeague.GetUseSalaryEngine())
        {
            lblLeftTeamSalary.Text = String.Empty;
            lblRightTeamRemainingSalary.Text = String.Empty;
            lblLeftTeamRemainingSalary.Text = String.Empty;
            lblRightTeamSalary.Text = String.Empty;

            return;
        }

        Team pickingTeam = (Team)cboTeamLeft.SelectedItem;
        Team offeredTeam = (Team)cboTeamRight.SelectedItem;

        // Only {0} appears in the format string, so each of these two labels shows the team's
        // TeamSalary.
        lblLeftTeamRemainingSalary.Text = String.Format("Total Salary: {0}", GameDataUtilities.FormatNumber(pickingTeam.TeamSalary), GameDataUtilities.FormatNumber(pickingTeam.SalaryRemaining));
        lblRightTeamSalary.Text = String.Format("Total Salary: {0}", GameDataUtilities.FormatNumber(offeredTeam.TeamSalary), GameDataUtilities.FormatNumber(offeredTeam.SalaryRemaining));

        // The Select index i walks CheckedItems in order, so this is simply the checked players of
        // each list; draft picks are not included in these sums.
        List<Player> team1 = lboTeam1.CheckedIndices.Cast<object>().Select((a, i) => (Player)lboTeam1.CheckedItems[i]).ToList();
        List<Player> team2 = lboTeam2.CheckedIndices.Cast<object>().Select((a, i) => (Player)lboTeam2.CheckedItems[i]).ToList();

        double left = team1.Sum(a => a.Salary);
        double right = team2.Sum(a => a.Salary);

        // The label carries the sum of checked player salaries, not a cap figure. For example,
        // checking players earning 1.5 and 2.0 gives FormatNumber(3.5). The submit paths strip the
        // exact "Remaining Cap: " prefix and parse the rest, so the prefix text must stay
        // identical in both places.
        lblLeftTeamSalary.Text = String.Format("Remaining Cap: {0}", GameDataUtilities.FormatNumber(left));
        lblRightTeamRemainingSalary.Text = String.Format("Remaining Cap: {0}", GameDataUtilities.FormatNumber(right));
    }

    /// <summary>
    /// Returns true only when the current draft has an entry with the same Round, Pick and Season
    /// as dp and that entry already has a PlayerID; it returns false when there is no current draft
    /// or no match. Matching is by value, not by reference.
    /// </summary>
    private static bool isRegularDraftPick(DraftPick dp)
    {
        if (SessionState.CurrentLeague.GetCurrentDraft() != null)
        {
            // Scans every round against every team-count pick number. With 3 rounds and 4 teams
            // that is up to 12 First lookups per pick tested, and each lookup is a linear search
            // over the pick list.
            for (int round = 0; round < SessionState.CurrentLeague.GetCurrentDraft().DraftRounds(); round++)
            {
                for (int pick = 0; pick < SessionState.CurrentLeague.GetTeams().Count; pick++)
                {
                    // First throws InvalidOperationException if the draft has no entry for some
                    // round and pick number within these bounds.
                    DraftPick dpc = SessionState.CurrentLeague.GetCurrentDraft().DraftPickList().First(a => a.Round == round + 1 && a.Pick == pick + 1);
                    if (dpc.Round == dp.Round && dpc.Pick == dp.Pick && dpc.Season == dp.Season)
                    {
                        // The first entry that matches decides the result, so later entries are
                        // never examined.
                        if (dpc.PlayerID != 0)
                            return true;
                        else
                            return false;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// The order matters: the right combo is rebuilt from the left choice before the right team is
    /// selected, so the two sides can never show the same team.
    /// </summary>
    private void cboTeam1_SelectedIndexChanged(object sender, EventArgs e)
    {
        //get the team 1 selection
        Team pickingTeam = (Team)cboTeamLeft.SelectedItem;

        //data bind cbo2 and lbo1
        cboTeamRight.Items.Clear();
        lboTeam1.Items.Clear();
        lstDraftPickLeft.Items.Clear();

        // Teams are compared by TeamID, so the left team is left out even if a different Team
        // instance carries the same ID.
        foreach (Team teams in SessionState.CurrentLeague.GetTeamsSorted("TeamName"))
        {
            if (teams.TeamID != pickingTeam.TeamID)
            {
                cboTeamRight.Items.Add(teams);
            }
        }

        // Players are listed by Position, then LastName, then FirstName; only ActivePlayers are
        // offered.
        List<Player> teamPlayers = pickingTeam.ActivePlayers.OrderBy(a => a.Position).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
        foreach (Player player in teamPlayers)
        {
            lboTeam1.Items.Add(player);
        }

        // Selecting index 0 changes the right combo's SelectedIndex, which raises
        // cboTeam2_SelectedIndexChanged and fills the right lists. After every left change,
        // including after a trade, the right side goes back to the first other team. This throws
        // if the league has only one team.
        cboTeamRight.SelectedItem = cboTeamRight.Items[0];

        // In these states (including the enum's zero value), picks from the current season are
        // still tradable. For example, with current season 5, a season-5 pick is listed during
        // Draft but not during RegularSeason, where only season 6 onward appears.
        if (SessionState.CurrentLeague.GetState() == LeagueState.BeginningOfSeason ||
            SessionState.CurrentLeague.GetState() == 0 ||
            SessionState.CurrentLeague.GetState() == LeagueState.Draft ||
            SessionState.CurrentLeague.GetState() == LeagueState.PreSeason ||
            SessionState.CurrentLeague.GetState() == LeagueState.PreDraftFreeAgencyDay1 ||
            SessionState.CurrentLeague.GetState() == LeagueState.PreDraftFreeAgencyDay2 ||
            SessionState.CurrentLeague.GetState() == LeagueState.PreDraftFreeAgencyDay3 ||
            SessionState.CurrentLeague.GetState() == LeagueState.PreDraftFreeAgencyDay4 ||
            SessionState.CurrentLeague.GetState() == LeagueState.PreDraftFreeAgencyDay5)
        {
            // Picks that isRegularDraftPick reports as already used are dropped, and the PlayerID
            // check below also drops picks that have a player assigned; the rest are ordered by
            // season, then round.
            var picks = pickingTeam.DraftPicks.
                Where(a => a.Season >= SessionState.CurrentLeague.GetCurrentSeason() && !isRegularDraftPick(a)).
                OrderBy(a => a.Season).ThenBy(a => a.Round).ToList();
            foreach (DraftPick dp in picks)
            {
                if (dp.PlayerID == 0)
                    lstDraftPickLeft.Items.Add(dp);
            }
        }
        else
        {
            var picks = pickingTeam.DraftPicks.
                Where(a => a.Season > SessionState.CurrentLeague.GetCurrentSeason() && !isRegularDraftPick(a)).
                OrderBy(a => a.Season).ThenBy(a => a.Round).ToList();
            foreach (DraftPick dp in picks)
            {
                if (dp.PlayerID == 0)
                    lstDraftPickLeft.Items.Add(dp);
            }
        }

        // Refreshes the labels so they match the newly loaded, unchecked lists.
        FillDraftPicks();
    }

    /// <summary>
    /// Mirrors the left handler for the right team only; it never touches either combo, so it
    /// cannot retrigger the left handler.
    /// </summary>
    private void cboTeam2_SelectedIndexChanged(object sender, EventArgs e)
    {
        //get the team 2 selection
        Team pickingTeam = (Team)cboTeamRight.SelectedItem;

        //data bind lbo2
        lboTeam2.Items.Clear();
        lstDraftPickRight.Items.Clear();

        List<Player> teamPlayers = pickingTeam.ActivePlayers.OrderBy(a => a.Position).ThenBy(a => a.LastName).ThenBy(a => a.FirstName).ToList();
        
        foreach (Player player in teamPlayers)
        {
            lboTeam2.Items.Add(player);
        }

        // Uses the same state list and season cutoff as the left side, so both pick lists always
        // apply identical rules.
        if (SessionState.CurrentLeague.GetState() == LeagueState.BeginningOfSeason ||
            SessionState.CurrentLeague.GetState() == 0 ||
            SessionState.CurrentLeague.GetState() == LeagueState.Draft ||
            SessionState.CurrentLeague.GetState() == LeagueState.PreSeason ||
            SessionState.CurrentLeague.GetState() == LeagueState.PreDraftFreeAgencyDay1 ||
            SessionState.CurrentLeague.GetState() == LeagueState.PreDraftFreeAgencyDay2 ||
            SessionState.CurrentLeague.GetState() == LeagueState.PreDraftFreeAgencyDay3 ||
            SessionState.CurrentLeague.GetState() == LeagueState.PreDraftFreeAgencyDay4 ||
            SessionState.CurrentLeague.GetState() == LeagueState.PreDraftFreeAgencyDay5)
        {
            var picks = pickingTeam.DraftPicks.
                Where(a => a.Season >= SessionState.CurrentLeague.GetCurrentSeason() && !isRegularDraftPick(a)).
                OrderBy(a => a.Season).ThenBy(a => a.Round).ToList();
            foreach (DraftPick dp in picks)
            {
                if (dp.PlayerID == 0)
                    lstDraftPickRight.Items.Add(dp);
            }
        }
        else
        {
            var picks = pickingTeam.DraftPicks.
                Where(a => a.Season > SessionState.CurrentLeague.GetCurrentSeason() && !isRegularDraftPick(a)).
                OrderBy(a => a.Season).ThenBy(a => a.Round).ToList();
            foreach (DraftPick dp in picks)
            {
                if (dp.PlayerID == 0)
                    lstDraftPickRight.Items.Add(dp);
            }
        }

        FillDraftPicks();
    }

    /// <summary>
    /// Each selection change in a player list recomputes the checked salary sums shown in the
    /// labels.
    /// </summary>
    private void lbo1_SelectedIndexChanged(object sender, EventArgs e)
    {
        FillDraftPicks();
    }

    private void lbo2_SelectedIndexChanged(object sender, EventArgs e)
    {
        FillDraftPicks();
    }

    /// <summary>
    /// Unchecks all four lists but does not refresh the labels itself; the submit paths follow it
    /// with the team handlers, which do.
    /// </summary>
    private void ClearSelection()
    {
        ClearPlayers(lboTeam1);
        ClearPlayers(lstDraftPickLeft);
        ClearPlayers(lboTeam2);
        ClearPlayers(lstDraftPickRight);
    }

    /// <summary>
    /// Works for any CheckedListBox, so it is used for both player and pick lists; it unchecks by
    /// index without removing any items.
    /// </summary>
    private static void ClearPlayers(CheckedListBox listBox)
    {
        for (int i = 0; i < listBox.Items.Count; i++)
        {
            listBox.SetItemChecked(i, false);
        }
    }

    /// <summary>
    /// Wired to the button labelled "Back" in the designer.
    /// </summary>
    private void btnClearAll_Click(object sender, EventArgs e)
    {
        ClearSelection();
    }

    /// <summary>
    /// Wired to btnBreakdown, whose text LoadControl sets by league type; Career leagues take the
    /// Normal path, and every other type takes the Recruiting path.
    /// </summary>
    private void btnSubmit_Click(object sender, EventArgs e)
    {
        if (SessionState.CurrentLeague.GetLeagueType() == LeagueType.Career)
            btnSubmit_Click_Normal(sender, e);
        else
            btnSubmit_Click_Recruiting(sender, e);
    }

    /// <summary>
    /// Used only by the Normal path. It shows a message for each rejection and returns false; the
    /// left team must give at least as much value as it receives.
    /// </summary>
    private bool IsTradeValid()
    {
        Team leftTeam = (Team)cboTeamLeft.SelectedItem;
        Team rightTeam = (Team)cboTeamRight.SelectedItem;

        // A side's value is its checked player salaries plus DraftPickTradeValue of its checked
        // picks, so picks count here even though the labels ignore them.
        double left = lboTeam1.CheckedIndices.Cast<object>().Select((a, i) => (Player)lboTeam1.CheckedItems[i]).Sum(a => a.Salary);
        left += lstDraftPickLeft.CheckedItems.Cast<DraftPick>().Sum(a => a.DraftPickTradeValue());


        double right = lboTeam2.CheckedIndices.Cast<object>().Select((a, i) => (Player)lboTeam2.CheckedItems[i]).Sum(a => a.Salary);
        right += lstDraftPickRight.CheckedItems.Cast<DraftPick>().Sum(a => a.DraftPickTradeValue());

        // result = left - right. For example, left 10 salary plus a pick worth 5 gives 15; against
        // right 40, result is -25, which fails and falls through to the last message because -25
        // is not below -25.
        double result = left - right;
        bool isValidTrade = (result >= 0);

        // Only player counts are compared, not picks. Left 5 vs right 1 differs by 4 and is
        // rejected; left 4 vs right 1 differs by 3 and passes.
        if (lboTeam1.CheckedIndices.Count - lboTeam2.CheckedIndices.Count > 3)
        {
            MessageBox.Show("The " + rightTeam.TeamName + " are not going to get third world diplomacy from your team either.");
            return false;
        }

        if (lboTeam2.CheckedIndices.Count - lboTeam1.CheckedIndices.Count > 3)
        {
            MessageBox.Show("The " + rightTeam.TeamName + " do not want to trade with the team that was terrorized in a video game last year.");
            return false;
        }

        if (!isValidTrade)
        {
            if (result < -50)
            {
                MessageBox.Show("The " + rightTeam.TeamName + " are not going to give up this much in value without some more coaxing.");
            }
            else
                if (result < -25)
            {
                MessageBox.Show("The " + rightTeam.TeamName + " are going to need a little more to make this offer.");
            }
            else
            {
                MessageBox.Show("The " + rightTeam.TeamName + " are going to need a little more to make this offer.");
            }
        }

        return isValidTrade;
    }

    /// <summary>
    /// The order is: an empty-selection check, an optional cap warning, the confirmation, then
    /// IsTradeValid. The user can therefore confirm and still be turned down by validation
    /// afterwards.
    /// </summary>
    private void btnSubmit_Click_Normal(object sender, EventArgs e)
    {
        bool forceTrade = false;
        if ((lboTeam1.CheckedIndices.Count + lstDraftPickLeft.CheckedIndices.Count + lboTeam2.CheckedIndices.Count + lstDraftPickRight.CheckedIndices.Count) == 0)
        {
            MessageBox.Show("Please make a selection");
            return;
        }

        if (SessionState.CurrentLeague.GetUseSalaryEngine())
        {
            //check cap
            Team leftTeam = (Team)cboTeamLeft.SelectedItem;
            Team rightTeam = (Team)cboTeamRight.SelectedItem;

            // These values come from the label text that FillDraftPicks last wrote, not from the
            // current checks; they are the outgoing and incoming player salary sums.
            double left = double.Parse(lblLeftTeamSalary.Text.Replace("Remaining Cap: ", String.Empty));
            double right = double.Parse(lblRightTeamRemainingSalary.Text.Replace("Remaining Cap: ", String.Empty));

            // The cap is checked only when at least one player is checked, so pick-only trades
            // skip it.
            if (lboTeam1.CheckedIndices.Count + lboTeam2.CheckedIndices.Count > 0)
            {
                // Remaining cap after the trade is SalaryRemaining plus outgoing minus incoming.
                // For example, remaining 2, sending 3 and receiving 6 gives -1, which triggers the
                // warning.
                if (leftTeam.SalaryRemaining + left - right < 0 || rightTeam.SalaryRemaining + right - left < 0)
                {
                    if (MessageBox.Show("If Accepted, this trade will go over the salary cap.  Proceed anyway?",
                                        "Submit trade?", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                    else
                    {
                        forceTrade = true;
                    }
                }
            }
        }

        // Accepting the cap warning counts as confirmation, so this second prompt is skipped.
        if (forceTrade == false)
        {
            if (MessageBox.Show("By clicking yes, you are agreeing to the following trade.\n", "Submit trade?",
                                MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;
            }
        }

        if (!IsTradeValid())
            return;

        string playerTradeString = String.Empty;
        string playerTradeString2 = String.Empty;
        string pickTradeString = string.Empty;
        string pickTradeString2 = String.Empty;

        Team leftTeamProcessed = (Team)cboTeamLeft.SelectedItem;
        Team rightTeamProcessed = (Team)cboTeamRight.SelectedItem;
        
        List<Player> listOfSelectedPlayer = new List<Player>();
        List<Player> listOfSelectedPlayer2 = new List<Player>();
        
        // The list boxes are not rebuilt until after the handlers below, so CheckedItems[i] stays
        // stable for the whole loop.
        for (int i = 0; i < lboTeam1.CheckedIndices.Count; i++)
        {
            Player player = (Player)lboTeam1.CheckedItems[i];
            listOfSelectedPlayer.Add(player);
            if (playerTradeString.Length > 0) playerTradeString += ", ";
            playerTradeString += player.FullName;
            // The player's TeamID is reassigned and the player is removed from both Players and
            // PracticeSquad. The player always lands in the receiving team's Players, never its
            // PracticeSquad, and the PlayerID check stops duplicates.
            player.TeamID = rightTeamProcessed.TeamID;

            if (leftTeamProcessed.Players.Contains(player))
                leftTeamProcessed.Players.Remove(player);

            if (leftTeamProcessed.PracticeSquad.Contains(player))
                leftTeamProcessed.PracticeSquad.Remove(player);

            if (rightTeamProcessed.Players.Count(a => a.PlayerID == player.PlayerID) == 0)
                rightTeamProcessed.Players.Add(player);
        }

        for (int i = 0; i < lboTeam2.CheckedIndices.Count; i++)
        {
            Player player = (Player)lboTeam2.CheckedItems[i];
            listOfSelectedPlayer2.Add(player);
            if (playerTradeString2.Length > 0) playerTradeString2 += ", ";
            playerTradeString2 += player.FullName;
            player.TeamID = leftTeamProcessed.TeamID;

            if (rightTeamProcessed.Players.Contains(player))
                rightTeamProcessed.Players.Remove(player);

            if (rightTeamProcessed.PracticeSquad.Contains(player))
                rightTeamProcessed.PracticeSquad.Remove(player);

            if (leftTeamProcessed.Players.Count(a => a.PlayerID == player.PlayerID) == 0)
                leftTeamProcessed.Players.Add(player);
        }

        // Only the team-side lists change here, not the list box, so iterating CheckedItems while
        // moving picks stays valid. Each pick gets a new CurrentTeamID and moves from one
        // DraftPicks list to the other.
        foreach (DraftPick dpc in lstDraftPickLeft.CheckedItems)
        {
            if (pickTradeString.Length > 0) pickTradeString += ", ";
            // Entries read like "- pick1, - pick2", with the season-unknown suffix removed.
            pickTradeString += "- " + dpc.ToString().Replace(" (Season not known)", String.Empty);

            dpc.CurrentTeamID = rightTeamProcessed.TeamID;
            leftTeamProcessed.DraftPicks.Remove(dpc);
            rightTeamProcessed.DraftPicks.Add(dpc);
        }

        foreach (DraftPick dpc in lstDraftPickRight.CheckedItems)
        {
            if (pickTradeString2.Length > 0) pickTradeString2 += ", ";
            pickTradeString2 += "- " + dpc.ToString().Replace(" (Season not known)", String.Empty);

            dpc.CurrentTeamID = leftTeamProcessed.TeamID;
            rightTeamProcessed.DraftPicks.Remove(dpc);
            leftTeamProcessed.DraftPicks.Add(dpc);
        }

        //add message to trading teams
        string tradeText;
        // For example, if the left side sends A and B plus one pick and the right side sends
        // nothing, the text is "The X sent: A, B", a newline, "- pick", then "\nThe Y sent
        // nothing.  " and the closing ".".
        if (playerTradeString.Length == 0 && pickTradeString.Length == 0)
        {
            tradeText = "The " + leftTeamProcessed.Mascot + " sent nothing.  ";
        }
        else
        {
            tradeText = "The " + leftTeamProcessed.Mascot + " sent: " + playerTradeString;

            if (playerTradeString.Length > 0 && pickTradeString.Length > 0)
                tradeText += "\n";

            tradeText += pickTradeString;
        }

        if (playerTradeString2.Length == 0 && pickTradeString2.Length == 0)
        {
            tradeText += "\nThe " + rightTeamProcessed.Mascot + " sent nothing.  ";
        }
        else
        {
            tradeText += "\nThe " + rightTeamProcessed.Mascot + " sent: " + playerTradeString2;

            if (playerTradeString2.Length > 0 && pickTradeString2.Length > 0)
                tradeText += "\n";

            tradeText += pickTradeString2;
        }

        tradeText += ".";



        // Both teams receive identical Transaction messages, and each moved player gets a
        // PlayerHistory message with the same text.
        PFS.Message message = new PFS.Message { TeamID = leftTeamProcessed.TeamID, Type = MessageType.Transaction, Subject = "Trade Completed", From = "PFS League Office", Text = tradeText };
        leftTeamProcessed.Messages.Add(message);

        message = new PFS.Message { TeamID = rightTeamProcessed.TeamID, Type = MessageType.Transaction, Subject = "Trade Completed", From = "PFS League Office", Text = tradeText };            
        rightTeamProcessed.Messages.Add(message);

        foreach (Player player in listOfSelectedPlayer)
        {
            message = new PFS.Message { Type = MessageType.PlayerHistory, Text = tradeText };
            player.Messages.Add(message);
        }

        foreach (Player player in listOfSelectedPlayer2)
        {
            message = new PFS.Message { Type = MessageType.PlayerHistory, Text = tradeText };
            player.Messages.Add(message);
        }

        // After both rosters change, each team's PlayerList is nulled and invalid depth charts are
        // reset; a full automatic depth-chart setup runs only in PreSeason and RegularSeason.
        leftTeamProcessed.PlayerList = null;
        rightTeamProcessed.PlayerList = null;

        leftTeamProcessed.ResetInvalidDepthCharts();
        rightTeamProcessed.ResetInvalidDepthCharts();

        if (SessionState.CurrentLeague.GetState() == LeagueState.PreSeason ||
            SessionState.CurrentLeague.GetState() == LeagueState.RegularSeason)
        {
            leftTeamProcessed.AutoSetAllDepthCharts(true);
            rightTeamProcessed.AutoSetAllDepthCharts(true);
        }

        // Unchecks everything first, then rebuilds both sides from the updated rosters and pick
        // lists; this also refreshes the labels.
        ClearSelection();
        cboTeam1_SelectedIndexChanged(sender, e);
        cboTeam2_SelectedIndexChanged(sender, e);

        // Rebuilds the draft order from round 1. The team at index i maps to the OriginalTeamID of
        // round-1 pick i+1; for example, if pick 1 originally belonged to team 7, team 7 comes
        // first. First throws if any pick number up to the team count is missing.
        if (SessionState.CurrentLeague.GetCurrentDraft() != null)
        {
            var teams = SessionState.CurrentLeague.GetTeams().
                Select((a, index) => SessionState.CurrentLeague.GetCurrentDraft().DraftPickList().First(b => b.Round == 1 && b.Pick == index + 1)).
                Select(a => SessionState.CurrentLeague.GetTeamById(a.OriginalTeamID)).ToList();

            SessionState.CurrentLeague.GetCurrentDraft().AssignDraftPicks(teams);
        }
    }

    /// <summary>
    /// Unlike the Normal path, this path never calls IsTradeValid and checks the cap even for
    /// pick-only trades. Declining either prompt skips everything, including the draft
    /// reassignment.
    /// </summary>
    private void btnSubmit_Click_Recruiting(object sender, EventArgs e)
    {
        bool forceTrade = false;
        if ((lboTeam1.CheckedIndices.Count + lstDraftPickLeft.CheckedIndices.Count + lboTeam2.CheckedIndices.Count + lstDraftPickRight.CheckedIndices.Count) == 0)
        {
            MessageBox.Show("Please make a selection");
            return;
        }

        if (SessionState.CurrentLeague.GetUseSalaryEngine())
        {
            //check cap
            Team leftTeam = (Team)cboTeamLeft.SelectedItem;
            Team rightTeam = (Team)cboTeamRight.SelectedItem;

            double left = double.Parse(lblLeftTeamSalary.Text.Replace("Remaining Cap: ", String.Empty));
            double right = double.Parse(lblRightTeamRemainingSalary.Text.Replace("Remaining Cap: ", String.Empty));

            // This uses the same formula as the Normal path, with label sums as outgoing and
            // incoming salary, but here it does not require any checked players.
            if (leftTeam.SalaryRemaining + left - right < 0 || rightTeam.SalaryRemaining + right - left < 0)
            {
                if (MessageBox.Show("If Accepted, this trade will go over the salary cap.  Proceed anyway?",
                                    "Submit trade?", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                forceTrade = true;
            }
        }

        // Short-circuit: when the cap warning was accepted, the confirmation dialog is never
        // shown.
        if (forceTrade == true ||
            MessageBox.Show("By clicking yes, you are agreeing to the following trade.\n", "Submit trade?",
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
            // For unlocked leagues, a fresh Guid is set as the export key before any roster change
            // is made.
            if (SessionState.CurrentLeague.IsUnlocked())
            {
                SessionState.CurrentLeague.SetExportKey(Guid.NewGuid());
            }

            string playerTradeString = String.Empty;
            string playerTradeString2 = String.Empty;
            string pickTradeString = string.Empty;
            string pickTradeString2 = String.Empty;

            Team leftTeamProcessed = (Team)cboTeamLeft.SelectedItem;
            Team rightTeamProcessed = (Team)cboTeamRight.SelectedItem;

            List<Player> listOfSelectedPlayer = new List<Player>();
            List<Player> listOfSelectedPlayer2 = new List<Player>();

            // This block repeats the Normal path's player, pick, message and depth-chart steps
            // unchanged.
            for (int i = 0; i < lboTeam1.CheckedIndices.Count; i++)
            {
                Player player = (Player)lboTeam1.CheckedItems[i];
                listOfSelectedPlayer.Add(player);
                if (playerTradeString.Length > 0) playerTradeString += ", ";
                playerTradeString += player.FullName;
                player.TeamID = rightTeamProcessed.TeamID;

                if (leftTeamProcessed.Players.Contains(player))
                    leftTeamProcessed.Players.Remove(player);

                if (leftTeamProcessed.PracticeSquad.Contains(player))
                    leftTeamProcessed.PracticeSquad.Remove(player);

                if (rightTeamProcessed.Players.Count(a => a.PlayerID == player.PlayerID) == 0)
                    rightTeamProcessed.Players.Add(player);
            }

            for (int i = 0; i < lboTeam2.CheckedIndices.Count; i++)
            {
                Player player = (Player)lboTeam2.CheckedItems[i];
                listOfSelectedPlayer2.Add(player);
                if (playerTradeString2.Length > 0) playerTradeString2 += ", ";
                playerTradeString2 += player.FullName;
                player.TeamID = leftTeamProcessed.TeamID;

                if (rightTeamProcessed.Players.Contains(player))
                    rightTeamProcessed.Players.Remove(player);

                if (rightTeamProcessed.PracticeSquad.Contains(player))
                    rightTeamProcessed.PracticeSquad.Remove(player);
                
                if (leftTeamProcessed.Players.Count(a => a.PlayerID == player.PlayerID) == 0)
                    leftTeamProcessed.Players.Add(player);
            }

            foreach (DraftPick dpc in lstDraftPickLeft.CheckedItems)
            {
                if (pickTradeString.Length > 0) pickTradeString += ", ";
                pickTradeString += "- " + dpc.ToString().Replace(" (Season not known)", String.Empty);

                dpc.CurrentTeamID = rightTeamProcessed.TeamID;
                leftTeamProcessed.DraftPicks.Remove(dpc);
                rightTeamProcessed.DraftPicks.Add(dpc);
            }

            foreach (DraftPick dpc in lstDraftPickRight.CheckedItems)
            {
                if (pickTradeString2.Length > 0) pickTradeString2 += ", ";
                pickTradeString2 += "- " + dpc.ToString().Replace(" (Season not known)", String.Empty);

                dpc.CurrentTeamID = leftTeamProcessed.TeamID;
                rightTeamProcessed.DraftPicks.Remove(dpc);
                leftTeamProcessed.DraftPicks.Add(dpc);
            }

            //add message to trading teams
            string tradeText;
            if (playerTradeString.Length == 0 && pickTradeString.Length == 0)
            {
                tradeText = "The " + leftTeamProcessed.Mascot + " sent nothing.  ";
            }
            else
            {
                tradeText = "The " + leftTeamProcessed.Mascot + " sent: " + playerTradeString;

                if (playerTradeString.Length > 0 && pickTradeString.Length > 0)
                    tradeText += "\n";

                tradeText += pickTradeString;
            }

            if (playerTradeString2.Length == 0 && pickTradeString2.Length == 0)
            {
                tradeText += "\nThe " + rightTeamProcessed.Mascot + " sent nothing.  ";
            }
            else
            {
                tradeText += "\nThe " + rightTeamProcessed.Mascot + " sent: " + playerTradeString2;

                if (playerTradeString2.Length > 0 && pickTradeString2.Length > 0)
                    tradeText += "\n";

                tradeText += pickTradeString2;
            }

            tradeText += ".";


            
                PFS.Message message = new PFS.Message { TeamID = leftTeamProcessed.TeamID, Type = MessageType.Transaction, Subject = "Trade Completed", From = "PFS League Office", Text = tradeText };
                leftTeamProcessed.Messages.Add(message);

                message = new PFS.Message { TeamID = rightTeamProcessed.TeamID, Type = MessageType.Transaction, Subject = "Trade Completed", From = "PFS League Office", Text = tradeText };
                rightTeamProcessed.Messages.Add(message);

                foreach (Player player in listOfSelectedPlayer)
                {
                    message = new PFS.Message { Type = MessageType.PlayerHistory, Text = tradeText };
                    player.Messages.Add(message);
                }

                foreach (Player player in listOfSelectedPlayer2)
                {
                    message = new PFS.Message { Type = MessageType.PlayerHistory, Text = tradeText };
                    player.Messages.Add(message);
                }

                leftTeamProcessed.PlayerList = null;
                rightTeamProcessed.PlayerList = null;

                leftTeamProcessed.ResetInvalidDepthCharts();
                rightTeamProcessed.ResetInvalidDepthCharts();

                if (SessionState.CurrentLeague.GetState() == LeagueState.PreSeason ||
                    SessionState.CurrentLeague.GetState() == LeagueState.RegularSeason)
                {
                    leftTeamProcessed.AutoSetAllDepthCharts(true);
                    rightTeamProcessed.AutoSetAllDepthCharts(true);
                }

                // Resets the checks and rebuilds both sides, which again selects the first team on
                // the right.
                ClearSelection();
                cboTeam1_SelectedIndexChanged(sender, e);
                cboTeam2_SelectedIndexChanged(sender, e);
            

            if (SessionState.CurrentLeague.GetCurrentDraft() != null)
            {
                var teams = new List<Team>();
                // Unlike the Normal path, this walks the round-1 picks in Pick order and skips
                // teams already added, so missing pick numbers never throw and the list may hold
                // fewer entries than there are teams.
                var firstRound = SessionState.CurrentLeague.GetCurrentDraft().DraftPickList().Where(a => a.Round == 1).OrderBy(a => a.Pick);
                foreach (DraftPick dp in firstRound)
                {
                    Team t = SessionState.CurrentLeague.GetTeamById(dp.OriginalTeamID);
                    if (!teams.Contains(t))
                        teams.Add(t);
                }

                SessionState.CurrentLeague.GetCurrentDraft().AssignDraftPicks(teams);
            }
        }
    }

    /// <summary>
    /// Wired to the top-right "Back" button. It casts the containing form to the program's main
    /// form type, so it throws if the control is hosted on any other form, or on none.
    /// </summary>
    private void btnExit_Click(object sender, EventArgs e)
    {
        ((PFS.Pro_Football_Simulator)this.FindForm()).ClearScreen();
    }

    
}
