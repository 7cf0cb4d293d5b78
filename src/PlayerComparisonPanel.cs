/*
 * Drives a two-sided player comparison panel in which each side picks a player through position,
 * team and player combo boxes and then shows that player's details, rating bars, numeric labels,
 * stats HTML and team logo. The Load handler fills the position and team lists once a league is
 * present in SessionState, and each team or position change rebuilds that side's player list
 * through LoadPlayers1 or LoadPlayers2. Picking a player calls LoadPlayer with a side key that
 * routes to LoadPlayer1 or LoadPlayer2. Both sides read the shared SessionState.CurrentLeague and
 * one ToolTip, which pbRatingHighlight sets on every bar after its value is written. The side 1
 * and side 2 methods are copies field for field, so a change to one side has to be repeated on the
 * other.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;
using static PFS.Enums;

public sealed partial class PlayerComparisonPanel : UserControl
{
    #region Constructor(s)
    /// <summary>
    /// Created without the designer's components container, so the designer Dispose never releases
    /// it; the constructor hooks Disposed for that.
    /// </summary>
    private readonly ToolTip ratingToolTip = new ToolTip();

    public PlayerComparisonPanel()
    {
        // Creates every control and wires the combo SelectedIndexChanged handlers and Load, so no
        // handler can fire before this returns.
        this.InitializeComponent();
        // Releases the tooltip together with the panel, because nothing else owns it.
        this.Disposed += (s, e) => this.ratingToolTip.Dispose();
    }
    /// <summary>
    /// Adds one extended window style bit to whatever the base UserControl supplies. The getter is
    /// read when the window handle is created, so the flag applies from the first handle onward.
    /// </summary>
    protected override CreateParams CreateParams { get { var cp = base.CreateParams; cp.ExStyle |= 0x02000000; return cp; } }
    #endregion                

    #region Event Handler(s)        
    private void OnMain_Load(object sender, EventArgs e)
    {
        // Without a loaded league the combos stay empty and no selection handler can load players,
        // so the panel simply shows its designer defaults.
        if (SessionState.CurrentLeague != null)
        {
            this.OnMain_LoadGame();                                      
        }        
    }
    /// <summary>
    /// Works only after LoadPlayers1 has bound cbPlayer1, since SelectedValue is matched against
    /// the ValueMember set there; a resulting selection change runs OnCbPlayer1Changed, which fills
    /// the left side.
    /// </summary>
    public void SelectPlayerById(int pPlayerID)
    {        
        this.cbPlayer1.SelectedValue = pPlayerID;
    }

    #endregion

    #region Method(s) - Private
    private void OnMain_LoadGame()
    {
        // Index 0 is a non-position entry that LoadPlayers1 treats as no filter; the remaining
        // items are the Position names, which the filter later compares by ToString.
        this.cbPosition1.Items.Add(StringTable.efe(805510869));
        foreach (PFS.Enums.Position pPos in GameDataUtilities.AllPositions)
        {
            this.cbPosition1.Items.Add(pPos.ToString());
        }
        // Raises OnCbPosition1Changed, but cbTeam1 has no items yet, so its guard skips the player
        // load at this point.
        this.cbPosition1.SelectedIndex = 0;

        this.cbPosition2.Items.Add(StringTable.efe(805510869));
        foreach (PFS.Enums.Position pPos in GameDataUtilities.AllPositions)
        {
            this.cbPosition2.Items.Add(pPos.ToString());
        }
        this.cbPosition2.SelectedIndex = 0;

        // These six fixed entries come before the team names, and LoadPlayers1 compares the
        // selected text against each of them to choose a source: every player, free agents,
        // current draft, upcoming draft, retired, and Hall of Fame retired.
        this.cbTeam1.Items.Add(StringTable.efe(805510863));
        this.cbTeam1.Items.Add(StringTable.efe(805510705));
        this.cbTeam1.Items.Add(StringTable.efe(805510691));
        this.cbTeam1.Items.Add(StringTable.efe(805510679));
        this.cbTeam1.Items.Add(StringTable.efe(805510778));
        this.cbTeam1.Items.Add(StringTable.efe(805510752));

        this.cbTeam2.Items.Add(StringTable.efe(805510863));
        this.cbTeam2.Items.Add(StringTable.efe(805510705));
        this.cbTeam2.Items.Add(StringTable.efe(805510691));
        this.cbTeam2.Items.Add(StringTable.efe(805510679));
        this.cbTeam2.Items.Add(StringTable.efe(805510778));
        this.cbTeam2.Items.Add(StringTable.efe(805510752));

        // Teams are appended after the fixed entries in TeamName order, the same in both combos,
        // so any selection from index 6 onward is a team name.
        if (SessionState.CurrentLeague != null)
        {
            List<Team> pTeams = SessionState.CurrentLeague.GetTeams();
            foreach (Team pTeam in (from t in pTeams orderby t.TeamName select t))
            {
                this.cbTeam1.Items.Add(pTeam.TeamName);
                this.cbTeam2.Items.Add(pTeam.TeamName);
            }
        }

        // Selecting index 0 on both sides triggers OnCbTeam1Changed and OnCbTeam2Changed; the
        // position combos are already set, so each side loads the first fixed source straight
        // away.
        this.cbTeam1.SelectedIndex = 0;
        this.cbTeam2.SelectedIndex = 0;        
    }

    private void LoadPlayers1()
    {
        // DisplayMember and ValueMember are set before DataSource so the binding uses them;
        // LoadPlayer later reads SelectedValue and parses it with int.Parse, so the value member
        // must print as an integer.
        this.cbPlayer1.DisplayMember = StringTable.efe(805510738);
        this.cbPlayer1.ValueMember = StringTable.efe(805503904);

        // Stays empty when the draft branch finds no current draft or no draft players, which
        // leaves the player combo with nothing to pick.
        var pPlayers = new List<PFS.Player>();

        // Compared as text against the fixed entries added in OnMain_LoadGame, so the order and
        // content of those entries must match these checks.
        string selectedItem = this.cbTeam1.SelectedItem.ToString();
        if (selectedItem == StringTable.efe(805510863))
        {
            // Each source is sorted by last name and then by first name, so players sharing a
            // surname appear by first name.
            pPlayers = SessionState.CurrentLeague.GetEveryPlayer().OrderBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();
        }
        else if (selectedItem == StringTable.efe(805510705))
        {
            pPlayers = SessionState.CurrentLeague.GetFreeAgents().OrderBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();
        }
        else if (selectedItem == StringTable.efe(805510691))
        {
            // GetCurrentDraft and DraftPlayers are each checked before use; the branch runs only
            // when the draft exists and holds at least one player.
            if (SessionState.CurrentLeague.GetCurrentDraft() != null && SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers() != null && SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count > 0)
            {
                pPlayers = SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().OrderBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();
            }
        }
        else if (selectedItem == StringTable.efe(805510679))
        {
            pPlayers = SessionState.CurrentLeague.GetUpcomingDraftPlayers().OrderBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();
        }
        else if (selectedItem == StringTable.efe(805510778))
        {
            pPlayers = SessionState.CurrentLeague.GetRetiredPlayers().OrderBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();
        }
        else if (selectedItem == StringTable.efe(805510752))
        {
            pPlayers = SessionState.CurrentLeague.GetRetiredPlayers().Where(p => p.HallOfFameMember).OrderBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();
        }
        else
        {
            // Any text that is not a fixed entry is taken as a team name and matched exactly
            // against TeamName over team and draft players.
            pPlayers = SessionState.CurrentLeague.GetTeamAndDraftPlayers().Where(p => p.TeamName == this.cbTeam1.SelectedItem.ToString()).OrderBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();
        }

        // Index 0 means no position filter; any other index keeps only players whose
        // Position.ToString() equals the selected text, for example the item added from that
        // Position value.
        if (this.cbPosition1.SelectedItem != null && this.cbPosition1.SelectedIndex != 0)
        {                
            var pPlayerB = pPlayers.Where(p => p.Position.ToString() == this.cbPosition1.SelectedItem.ToString()).ToList();
            pPlayers = pPlayerB;
        }
        
        // Replacing the DataSource rebinds the list and can move the selection, which raises
        // OnCbPlayer1Changed and fills the side for the new first player.
        this.cbPlayer1.DataSource = pPlayers;
    }

    private void LoadPlayers2()
    {
        // Side 2 copy of LoadPlayers1, reading cbTeam2 and cbPosition2 and binding cbPlayer2; the
        // same fixed entries select the same sources.
        this.cbPlayer2.DisplayMember = StringTable.efe(805510738);
        this.cbPlayer2.ValueMember = StringTable.efe(805503904);

        var pPlayers = new List<PFS.Player>();

        string selectedItem = this.cbTeam2.SelectedItem.ToString();
        if (selectedItem == StringTable.efe(805510863))
        {
            pPlayers = SessionState.CurrentLeague.GetEveryPlayer().OrderBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();
        }
        else if (selectedItem == StringTable.efe(805510705))
        {
            pPlayers = SessionState.CurrentLeague.GetFreeAgents().OrderBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();
        }
        else if (selectedItem == StringTable.efe(805510691))
        {
            if (SessionState.CurrentLeague.GetCurrentDraft() != null && SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers() != null && SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Count > 0)
            {
                pPlayers = SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().OrderBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();
            }
        }
        else if (selectedItem == StringTable.efe(805510679))
        {
            pPlayers = SessionState.CurrentLeague.GetUpcomingDraftPlayers().OrderBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();
        }
        else if (selectedItem == StringTable.efe(805510778))
        {
            pPlayers = SessionState.CurrentLeague.GetRetiredPlayers().OrderBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();
        }
        else if (selectedItem == StringTable.efe(805510752))
        {
            pPlayers = SessionState.CurrentLeague.GetRetiredPlayers().Where(p => p.HallOfFameMember).OrderBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();
        }
        else
        {
            pPlayers = SessionState.CurrentLeague.GetTeamAndDraftPlayers().Where(p => p.TeamName == this.cbTeam2.SelectedItem.ToString()).OrderBy(p => p.LastName).ThenBy(p => p.FirstName).ToList();
        }

        if (this.cbPosition2.SelectedItem != null && this.cbPosition2.SelectedIndex != 0)
        {                
            var pPlayerB = pPlayers.Where(p => p.Position.ToString() == this.cbPosition2.SelectedItem.ToString()).ToList();
            pPlayers = pPlayerB;
        }
        
        this.cbPlayer2.DataSource = pPlayers;
    }

    private void LoadPlayer(string pName)
    {
        // Each side is checked separately, so a side with no selected player is skipped while the
        // other side still loads.
        if (this.cbPlayer1.SelectedValue != null)
        {
            // The key from OnCbPlayer1Changed matches only this side; a third key value passes
            // both this check and the side 2 check, which reloads both players.
            if (pName == StringTable.efe(805509544) || pName == StringTable.efe(805509536))
            {
                // SelectedValue comes from the ValueMember set in LoadPlayers1; it is turned into
                // text and parsed before the league lookup.
                Player pPlayer = SessionState.CurrentLeague.FindPlayer(int.Parse(this.cbPlayer1.SelectedValue.ToString()));
                this.LoadPlayer1(pPlayer);
            }
        }

        if (this.cbPlayer2.SelectedValue != null)
        {
            if (pName == StringTable.efe(805509533) || pName == StringTable.efe(805509536))
            {
                Player pPlayer = SessionState.CurrentLeague.FindPlayer(int.Parse(this.cbPlayer2.SelectedValue.ToString()));
                this.LoadPlayer2(pPlayer);
            }
        }        
    }

    private void LoadPlayer1(PFS.Player pPlayer)
    {                    
        // The shared format receives the number, full name and position in that order, so its
        // placeholders must keep that order.
        this.lbPlayer1.Text = string.Format(StringTable.efe(805509525), pPlayer.Number, pPlayer.FullName, pPlayer.Position);

        // A nonzero TeamID shows the team name; otherwise the league lists are searched by
        // PlayerID in a fixed order of free agents, retired, upcoming draft and current draft, and
        // the first match sets the label text.
        if (pPlayer.TeamID != 0)
        {
            // If none of the lists match, lbTeam1 keeps the text it had from the previous player.
            this.lbTeam1.Text = pPlayer.TeamName;
        }            
        else if (SessionState.CurrentLeague.GetFreeAgents().Exists(delegate(Player p){ return p.PlayerID == pPlayer.PlayerID; }))
        {
            this.lbTeam1.Text = StringTable.efe(805509626);
        }
        else if (SessionState.CurrentLeague.GetRetiredPlayers().Exists(delegate(Player p){ return p.PlayerID == pPlayer.PlayerID; }))
        {
            this.lbTeam1.Text = StringTable.efe(805509613);
        }            
        else if (SessionState.CurrentLeague.GetUpcomingDraftPlayers().Exists(delegate(Player p){ return p.PlayerID == pPlayer.PlayerID; }))
        {
            this.lbTeam1.Text = StringTable.efe(805509595);
        }
        else if (SessionState.CurrentLeague.GetCurrentDraft() != null && SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers() != null && SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Exists(delegate(Player p){ return p.PlayerID == pPlayer.PlayerID; }))
        {
            this.lbTeam1.Text = StringTable.efe(805509578);
        }

        this.lbCol.Text = StringTable.efe(805509437) + pPlayer.College;
        this.lbAge.Text = StringTable.efe(805509421) + pPlayer.Age;
        this.lbExp.Text = StringTable.efe(805509401) + pPlayer.Experience;
        this.lbHt.Text = StringTable.efe(805509397) + pPlayer.HeightDisplay;
        this.lbWt.Text = StringTable.efe(805509378) + pPlayer.Weight;
        // Filled only when DraftedByTeamID is above zero; the format receives round, pick, the
        // drafting team's Mascot and season, and otherwise the label is cleared.
        this.lbDrafted.Text = (pPlayer.DraftedByTeamID > 0) ? string.Format(StringTable.efe(805509491), pPlayer.DraftRound, pPlayer.DraftPick, SessionState.CurrentLeague.GetTeamById(pPlayer.DraftedByTeamID).Mascot, pPlayer.DraftSeason) : string.Empty;

        // Both labels are shown again before the branches below, so a label hidden for an earlier
        // player does not stay hidden for this one.
        this.lbContract.Visible = true;
        this.lbResign.Visible = true;

        // With the salary engine off, both contract labels are hidden and their old text is left
        // unchanged.
        if (SessionState.CurrentLeague.GetUseSalaryEngine())
        {                    
            // More than one year uses the first format, exactly one year uses the second, and zero
            // or fewer show fixed text; for example, 3 years gives the first format and 1 year
            // gives the second.
            if (pPlayer.ContractYears > 1)
            {
                this.lbContract.Text = string.Format(StringTable.efe(805509453), pPlayer.ContractYears, pPlayer.SalaryDisplay);
            }
            else if (pPlayer.ContractYears > 0)
            {
                this.lbContract.Text = string.Format(StringTable.efe(805509293), pPlayer.ContractYears, pPlayer.SalaryDisplay);
            }
            else
            {
                this.lbContract.Text = StringTable.efe(805509258);
            }
                    
            // The resign line appears only for a player with Resigned set and at least one resign
            // year, split the same way into more than one year or exactly one.
            if (pPlayer.Resigned && pPlayer.ResignContractYears > 1)
            {
                this.lbResign.Text = string.Format(StringTable.efe(805509364), pPlayer.ResignContractYears, pPlayer.ResignSalaryDisplay);
                this.lbResign.Visible = true;
            }
            else if (pPlayer.Resigned && pPlayer.ResignContractYears > 0)
            {
                this.lbResign.Text = string.Format(StringTable.efe(805509335), pPlayer.ResignContractYears, pPlayer.ResignSalaryDisplay);
                this.lbResign.Visible = true;
            }
            else
            {
                this.lbResign.Visible = false;
            }
        }
        else
        {
            this.lbContract.Visible = false;
            this.lbResign.Visible = false;
        }

        // Each value must be written before pbRatingHighlight runs below, because that method
        // reads GetValue to choose colours and tooltip text.
        this.pbRatingStre.SetValue(pPlayer.Attributes.Strength);
        this.pbRatingAgil.SetValue(pPlayer.Attributes.Agility);
        this.pbRatingArmS.SetValue(pPlayer.Attributes.Arm);
        this.pbRatingSpee.SetValue(pPlayer.Attributes.Speed);
        this.pbRatingHans.SetValue(pPlayer.Attributes.Hands);
        this.pbRatingIntl.SetValue(pPlayer.Attributes.Intelligence);
        this.pbRatingAccu.SetValue(pPlayer.Attributes.Accuracy);
        this.pbRatingPasP.SetValue(pPlayer.Attributes.PassBlocking);
        // The bar names do not spell out their attributes, so these assignments decide each row:
        // KorP sits on the run-blocking row at y 325, KorA on the endurance row at 351, and KicP
        // and KicA on the kick rows at 377 and 403.
        this.pbRatingKorP.SetValue(pPlayer.Attributes.RunBlocking);
        this.pbRatingTakl.SetValue(pPlayer.Attributes.Tackling);
        this.pbRatingKorA.SetValue(pPlayer.Attributes.Endurance);
        this.pbRatingKicP.SetValue(pPlayer.Attributes.KickDistance);
        this.pbRatingKicA.SetValue(pPlayer.Attributes.KickAccuracy);
        this.pbRatingRtng.SetValue(pPlayer.PlayerRating);

        // Runs after every SetValue above so each bar is coloured and tooltipped from this
        // player's values, not the previous ones.
        this.pbRatingHighlight(pbRatingStre);
        this.pbRatingHighlight(pbRatingAgil);
        this.pbRatingHighlight(pbRatingArmS);
        this.pbRatingHighlight(pbRatingSpee);
        this.pbRatingHighlight(pbRatingHans);
        this.pbRatingHighlight(pbRatingIntl);
        this.pbRatingHighlight(pbRatingAccu);
        this.pbRatingHighlight(pbRatingPasP);
        this.pbRatingHighlight(pbRatingKorP);
        this.pbRatingHighlight(pbRatingTakl);
        this.pbRatingHighlight(pbRatingKorA);
        this.pbRatingHighlight(pbRatingKicP);
        this.pbRatingHighlight(pbRatingKicA);
        this.pbRatingHighlight(pbRatingRtng);
                
        // The numeric labels repeat the bar values, so the bars and labels have to be kept in step
        // when an attribute is added or moved.
        this.lbRating.Text = pPlayer.PlayerRating.ToString();
        this.lbStrength.Text = pPlayer.Attributes.Strength.ToString();
        this.lbAgility.Text = pPlayer.Attributes.Agility.ToString();
        this.lbArm.Text = pPlayer.Attributes.Arm.ToString();
        this.lbIntelligence.Text = pPlayer.Attributes.Intelligence.ToString();
        this.lbAccuracy.Text = pPlayer.Attributes.Accuracy.ToString();
        this.lbTackling.Text = pPlayer.Attributes.Tackling.ToString();
        this.lbSpeed.Text = pPlayer.Attributes.Speed.ToString();
        this.lbHands.Text = pPlayer.Attributes.Hands.ToString();
        this.lbPass_Blocking.Text = pPlayer.Attributes.PassBlocking.ToString();
        this.lbRun_Blocking.Text = pPlayer.Attributes.RunBlocking.ToString();
        this.lbEndurance.Text = pPlayer.Attributes.Endurance.ToString();
        this.lbKick_Distance.Text = pPlayer.Attributes.KickDistance.ToString();
        this.lbKick_Accuracy.Text = pPlayer.Attributes.KickAccuracy.ToString();
        
        // Player Picture
        if (pPlayer.PlayerPicture != null)
        {
            // When the player has no picture, the box keeps the previous image, which is the
            // designer default on first load.
            this.pbPlayerPicture.Image = pPlayer.PlayerPicture;
        }

        // Processes pending window messages, including paints for the labels just set, before the
        // browser content is replaced; queued input events also run here, so other handlers can
        // re-enter this panel.
        Application.DoEvents();
        
        // Renders the player's stats as HTML with the default HtmlFormat into the side 1 browser.
        this.wbPlayer1.DocumentText = pPlayer.StatsToHTML(default(HtmlFormat), false);
        
        Application.DoEvents();
        
        // Team Logo
        this.pbLogo1.Visible = true;
        // The logo box is shown first and hidden again only when the player has no Team, so a logo
        // hidden earlier comes back for a player who has a team.
        if (pPlayer.Team != null)
        {
            this.pbLogo1.Image = pPlayer.Team.TeamLogo;
        }
        else
        {
            this.pbLogo1.Visible = false;
        }                            
    }

    private void LoadPlayer2(PFS.Player pPlayer)
    {        
        // Side 2 copy of LoadPlayer1 that writes every result into the second set of controls;
        // team label, contract, resign, bar and logo rules are the same.
        this.lbPlayer2.Text = string.Format(StringTable.efe(805509525), pPlayer.Number, pPlayer.FullName, pPlayer.Position);
    
        if (pPlayer.TeamID != 0)
        {
            this.lbTeam2.Text = pPlayer.TeamName;
        }            
        else if (SessionState.CurrentLeague.GetFreeAgents().Exists(delegate(Player p){ return p.PlayerID == pPlayer.PlayerID; }))
        {
            this.lbTeam2.Text = StringTable.efe(805509626);
        }
        else if (SessionState.CurrentLeague.GetRetiredPlayers().Exists(delegate(Player p){ return p.PlayerID == pPlayer.PlayerID; }))
        {
            this.lbTeam2.Text = StringTable.efe(805509613);
        }            
        else if (SessionState.CurrentLeague.GetUpcomingDraftPlayers().Exists(delegate(Player p){ return p.PlayerID == pPlayer.PlayerID; }))
        {
            this.lbTeam2.Text = StringTable.efe(805509595);
        }
        else if (SessionState.CurrentLeague.GetCurrentDraft() != null && SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers() != null && SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Exists(delegate(Player p){ return p.PlayerID == pPlayer.PlayerID; }))
        {
            this.lbTeam2.Text = StringTable.efe(805509578);
        }        

        this.lbCol2.Text = StringTable.efe(805509437) + pPlayer.College;
        this.lbAge2.Text = StringTable.efe(805509421) + pPlayer.Age;
        this.lbExp2.Text = StringTable.efe(805509401) + pPlayer.Experience;
        this.lbHt2.Text = StringTable.efe(805509397) + pPlayer.HeightDisplay;
        this.lbWt2.Text = StringTable.efe(805509378) + pPlayer.Weight;
        this.lbDrafted2.Text = (pPlayer.DraftedByTeamID > 0) ? string.Format(StringTable.efe(805509491), pPlayer.DraftRound, pPlayer.DraftPick, SessionState.CurrentLeague.GetTeamById(pPlayer.DraftedByTeamID).Mascot, pPlayer.DraftSeason) : string.Empty;

        this.lbContract2.Visible = true;
        this.lbResign2.Visible = true;

        if (SessionState.CurrentLeague.GetUseSalaryEngine())
        {                    
            if (pPlayer.ContractYears > 1)
            {
                this.lbContract2.Text = string.Format(StringTable.efe(805509453), pPlayer.ContractYears, pPlayer.SalaryDisplay);
            }
            else if (pPlayer.ContractYears > 0)
            {
                this.lbContract2.Text = string.Format(StringTable.efe(805509293), pPlayer.ContractYears, pPlayer.SalaryDisplay);
            }
            else
            {
                this.lbContract2.Text = StringTable.efe(805509258);
            }
                    
            if (pPlayer.Resigned && pPlayer.ResignContractYears > 1)
            {
                this.lbResign2.Text = string.Format(StringTable.efe(805509364), pPlayer.ResignContractYears, pPlayer.ResignSalaryDisplay);
                this.lbResign2.Visible = true;
            }
            else if (pPlayer.Resigned && pPlayer.ResignContractYears > 0)
            {
                this.lbResign2.Text = string.Format(StringTable.efe(805509335), pPlayer.ResignContractYears, pPlayer.ResignSalaryDisplay);
                this.lbResign2.Visible = true;
            }
            else
            {
                this.lbResign2.Visible = false;
            }
        }
        else
        {
            this.lbContract2.Visible = false;
            this.lbResign2.Visible = false;
        }

        // Writes the same attribute-to-bar mapping as side 1, so KorP2 shows run blocking and
        // KorA2 shows endurance.
        this.pbRatingStre2.SetValue(pPlayer.Attributes.Strength);
        this.pbRatingAgil2.SetValue(pPlayer.Attributes.Agility);
        this.pbRatingArmS2.SetValue(pPlayer.Attributes.Arm);
        this.pbRatingSpee2.SetValue(pPlayer.Attributes.Speed);
        this.pbRatingHans2.SetValue(pPlayer.Attributes.Hands);
        this.pbRatingIntl2.SetValue(pPlayer.Attributes.Intelligence);
        this.pbRatingAccu2.SetValue(pPlayer.Attributes.Accuracy);
        this.pbRatingPasP2.SetValue(pPlayer.Attributes.PassBlocking);
        this.pbRatingKorP2.SetValue(pPlayer.Attributes.RunBlocking);
        this.pbRatingTakl2.SetValue(pPlayer.Attributes.Tackling);
        this.pbRatingKorA2.SetValue(pPlayer.Attributes.Endurance);
        this.pbRatingKicP2.SetValue(pPlayer.Attributes.KickDistance);
        this.pbRatingKicA2.SetValue(pPlayer.Attributes.KickAccuracy);
        this.pbRatingRtng2.SetValue(pPlayer.PlayerRating);

        // Must follow the SetValue calls above for the same reason as on side 1.
        this.pbRatingHighlight(pbRatingStre2);
        this.pbRatingHighlight(pbRatingAgil2);
        this.pbRatingHighlight(pbRatingArmS2);
        this.pbRatingHighlight(pbRatingSpee2);
        this.pbRatingHighlight(pbRatingHans2);
        this.pbRatingHighlight(pbRatingIntl2);
        this.pbRatingHighlight(pbRatingAccu2);
        this.pbRatingHighlight(pbRatingPasP2);
        this.pbRatingHighlight(pbRatingKorP2);
        this.pbRatingHighlight(pbRatingTakl2);
        this.pbRatingHighlight(pbRatingKorA2);
        this.pbRatingHighlight(pbRatingKicP2);
        this.pbRatingHighlight(pbRatingKicA2);   
        this.pbRatingHighlight(pbRatingRtng2);

        this.lbRating2.Text = pPlayer.PlayerRating.ToString();
        this.lbStrength2.Text = pPlayer.Attributes.Strength.ToString();
        this.lbAgility2.Text = pPlayer.Attributes.Agility.ToString();
        this.lbArm2.Text = pPlayer.Attributes.Arm.ToString();
        this.lbIntelligence2.Text = pPlayer.Attributes.Intelligence.ToString();
        this.lbAccuracy2.Text = pPlayer.Attributes.Accuracy.ToString();
        this.lbTackling2.Text = pPlayer.Attributes.Tackling.ToString();
        this.lbSpeed2.Text = pPlayer.Attributes.Speed.ToString();
        this.lbHands2.Text = pPlayer.Attributes.Hands.ToString();
        this.lbPass_Blocking2.Text = pPlayer.Attributes.PassBlocking.ToString();
        this.lbRun_Blocking2.Text = pPlayer.Attributes.RunBlocking.ToString();
        this.lbEndurance2.Text = pPlayer.Attributes.Endurance.ToString();
        this.lbKick_Distance2.Text = pPlayer.Attributes.KickDistance.ToString();
        this.lbKick_Accuracy2.Text = pPlayer.Attributes.KickAccuracy.ToString();
        
        // Player Picture
        if (pPlayer.PlayerPicture != null)
        {
            this.pbPlayerPicture2.Image = pPlayer.PlayerPicture;
        }

        Application.DoEvents();
        
        this.wbPlayer2.DocumentText = pPlayer.StatsToHTML(default(HtmlFormat), false);
        
        Application.DoEvents();
        
        // Team Logo
        this.pbLogo2.Visible = true;
        if (pPlayer.Team != null)
        {
            this.pbLogo2.Image = pPlayer.Team.TeamLogo;
        }
        else
        {
            this.pbLogo2.Visible = false;
        }                
    }

    /// <summary>
    /// This colours a bar by its value in four bands: below 25, below 50, below 75, and 75 or more.
    /// The bar's value from GetValue() becomes the tooltip text. For example, 60 gets the Yellow fill
    /// and tooltip "60".
    /// </summary>
    private void pbRatingHighlight(RatingBar pPRGBar)
    {
        // Boundaries fall in the higher band: 24 gets Red, 25 gets DarkOrange, 74 gets Yellow and
        // 75 gets Lime.
        if (pPRGBar.GetValue() < 25)
        {
            // Every band uses DarkRed as the start colour, so only the end colour tells the bands
            // apart; this overrides the start colour the designer gave each bar.
            pPRGBar.SetBarStartColor(Color.DarkRed);
            pPRGBar.SetBarEndColor(Color.Red);    
        }
        else if (pPRGBar.GetValue() < 50)
        {
            pPRGBar.SetBarStartColor(Color.DarkRed);
            pPRGBar.SetBarEndColor(Color.DarkOrange);   
        }
        else if (pPRGBar.GetValue() < 75)
        {
            pPRGBar.SetBarStartColor(Color.DarkRed);
            pPRGBar.SetBarEndColor(Color.Yellow);   
        }
        else
        {
            pPRGBar.SetBarStartColor(Color.DarkRed);
            pPRGBar.SetBarEndColor(Color.Lime);   
        }
        // One shared ToolTip serves every bar. SetToolTip replaces the bar's previous text.
        this.ratingToolTip.SetToolTip(pPRGBar, pPRGBar.GetValue().ToString());
        // Set on every call, so the tooltip is active after any bar has been highlighted.
        this.ratingToolTip.Active = true;
    }
    #endregion

    #region Event Handler(s)        
    private void OnCbPlayer1Changed(object sender, EventArgs e)
    {
        // Passes the side 1 key, so LoadPlayer reloads only the left player.
        this.LoadPlayer(StringTable.efe(805509544));
    }

    private void OnCbPlayer2Changed(object sender, EventArgs e)
    {
        // Passes the side 2 key, so LoadPlayer reloads only the right player.
        this.LoadPlayer(StringTable.efe(805509533));
    }

    private void OnCbTeam1Changed(object sender, EventArgs e)
    {
        // Both combos must have a selection; during OnMain_LoadGame the position is chosen before
        // the teams exist, so the load waits until the team selection is made.
        if (this.cbTeam1.SelectedItem != null && this.cbPosition1.SelectedItem != null)
        {
            // The typed text is cleared before the list is rebound, so text left from the previous
            // list does not remain in the combo.
            this.cbPlayer1.Text = string.Empty;
            this.LoadPlayers1();
        }
    }
    
    private void OnCbTeam2Changed(object sender, EventArgs e)
    {
        // Side 2 counterpart with the same guard, clearing cbPlayer2 before LoadPlayers2 rebinds
        // it.
        if (this.cbTeam2.SelectedItem != null && this.cbPosition2.SelectedItem != null)
        {
            this.cbPlayer2.Text = string.Empty;
            this.LoadPlayers2();
        }
    }

    private void OnCbPosition1Changed(object sender, EventArgs e)
    {
        // A position change goes through the same guard and rebuild as a team change, because
        // LoadPlayers1 reads both combos each time.
        if (this.cbTeam1.SelectedItem != null && this.cbPosition1.SelectedItem != null)
        {
            this.cbPlayer1.Text = string.Empty;
            this.LoadPlayers1();
        }
    }

    private void OnCbPosition2Changed(object sender, EventArgs e)
    {
        // Side 2 counterpart, reading cbTeam2 and cbPosition2 before LoadPlayers2.
        if (this.cbTeam2.SelectedItem != null && this.cbPosition2.SelectedItem != null)
        {
            this.cbPlayer2.Text = string.Empty;
            this.LoadPlayers2();
        }
    }
    #endregion
}
