/*
 * Shows one game as a small scoreboard card with team logos, mascots and a score grid by period,
 * plus a row of links that open dialogs or act on the game. SetGame only stores the game, so
 * RefreshDisplay, which also runs on Load, must be called to draw it. Link handlers may simulate
 * the game or reveal its score, then redraw and ask a known playoff parent control to refresh.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PFS;

public sealed class GamePanel : UserControl
{
private System.ComponentModel.IContainer components;
private LinkLabel statsLink;
private LinkLabel matchupLink;
private Panel mainPanel;
private LinkLabel replayLink;
private Panel scorePanel;
private Label awayNameLabel;
private Label homeNameLabel;
private Label awayQ1Label;
private Label homeQ1Label;
private Label awayQ2Label;
private Label homeQ2Label;
private Label awayQ3Label;
private Label homeQ3Label;
private Label awayQ4Label;
private Label homeQ4Label;
private Label awayOTLabel;
private Label homeOTLabel;
private Label awayTotalLabel;
private Label homeTotalLabel;
private PictureBox homeLogoPictureBox;
private PictureBox awayLogoPictureBox;
private Label totalHeaderLabel;
private Label q3HeaderLabel;
private Label q2HeaderLabel;
private Label q1HeaderLabel;
private Label q4HeaderLabel;
private Label otHeaderLabel;
private Label teamHeaderLabel;
private LinkLabel actionLink;
private Game game;

public GamePanel(Game game)
{
InitializeComponent();
SetGame(game);
}

/// <summary>
/// Leaves game null, so a refresh on Load hides all four links; call SetGame and then
/// RefreshDisplay to show a game.
/// </summary>
public GamePanel()
{
InitializeComponent();
}

public Game GetGame()
{
return game;
}

/// <summary>
/// Only stores the reference; nothing on screen changes until RefreshDisplay or UpdateDisplay runs.
/// </summary>
public void SetGame(Game game)
{
this.game = game;
}

/// <summary>
/// Uses GetGame() without a null check; only RefreshDisplay guards against a null or invalid game.
/// </summary>
private void UpdateDisplay()
{
if (GetGame().ShowScore)
{
homeNameLabel.Text = GetGame().HomeTeam.Mascot;
awayNameLabel.Text = GetGame().AwayTeam.Mascot;
homeTotalLabel.Text = GetGame().HomeScore.ToString();
homeQ1Label.Text = GetGame().HomeScore1Q.ToString();
homeQ2Label.Text = GetGame().HomeScore2Q.ToString();
homeQ3Label.Text = GetGame().HomeScore3Q.ToString();
homeQ4Label.Text = GetGame().HomeScore4Q.ToString();
homeOTLabel.Text = GetGame().HomeScoreOT.ToString();
awayTotalLabel.Text = GetGame().AwayScore.ToString();
awayQ1Label.Text = GetGame().AwayScore1Q.ToString();
awayQ2Label.Text = GetGame().AwayScore2Q.ToString();
awayQ3Label.Text = GetGame().AwayScore3Q.ToString();
awayQ4Label.Text = GetGame().AwayScore4Q.ToString();
awayOTLabel.Text = GetGame().AwayScoreOT.ToString();
}
else
{
homeNameLabel.Text = GetGame().HomeTeam.Mascot;
awayNameLabel.Text = GetGame().AwayTeam.Mascot;
}

awayLogoPictureBox.Image = (Image)GetGame().AwayTeam.TeamLogo_Small;
homeLogoPictureBox.Image = (Image)GetGame().HomeTeam.TeamLogo_Small;
// A simmed game offers stats and replay, and an unplayed one offers the matchup instead.
statsLink.Visible = replayLink.Visible = GetGame().Simmed;
matchupLink.Visible = !GetGame().Simmed;
actionLink.Visible = true;

// This overrides the true set just above, so an unplayed game in a league that is not unlocked
// gets no action link.
if (!GetGame().Simmed && !SessionState.CurrentLeague.IsUnlocked())
{
actionLink.Visible = false;
}

// The link text records the state: simmed with score shown, simmed with score hidden, or unplayed.
// ActionLink_LinkClicked reads this text back to choose its action, so these keys must match the
// ones it compares.
if (GetGame().Simmed && GetGame().ShowScore)
{
actionLink.Text = StringTable.efe(805551108);
}
else if (GetGame().Simmed && !GetGame().ShowScore)
{
actionLink.Text = StringTable.efe(805551221);
}
else
{
actionLink.Text = StringTable.efe(805551204);
}
}

private void GamePanel_Load(object sender, EventArgs e)
{
RefreshDisplay();
}

public void RefreshDisplay()
{
// An absent or invalid game hides all four links and leaves the labels as they are.
if (GetGame() == null || !GetGame().Valid)
{
replayLink.Visible = actionLink.Visible = matchupLink.Visible = statsLink.Visible = false;
return;
}

UpdateDisplay();
}

/// <summary>
/// The checks are separate ifs run in order, and each branch calls UpdateDisplay, which may rewrite
/// the text before the later checks read it.
/// </summary>
private void ActionLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
{
if (actionLink.Text.Equals(StringTable.efe(805551108)))
{
GameCenterDialog dialog = new GameCenterDialog(GetGame().AwayTeam.Mascot + StringTable.efe(805506873) + GetGame().HomeTeam.Mascot, GetGame().BoxScoreHTML(PFS.Enums.HtmlFormat.Internal, true), GetGame());
dialog.ShowDialog((IWin32Window)this);
dialog.Dispose();
// Opening the box score reveals the score, but only after the modal dialog closes.
GetGame().ShowScore = true;
UpdateDisplay();
}

if (actionLink.Text.Equals(StringTable.efe(805551221)))
{
GetGame().ShowScore = true;
UpdateDisplay();
}

if (actionLink.Text.Equals(StringTable.efe(805551204)))
{
// After simulation, UpdateDisplay shows the stats and replay links and sets one of the two simmed
// texts, depending on ShowScore.
PlaySimulator.SimulateGame(GetGame());
UpdateDisplay();
}

// Whichever branch ran, a parent of one of these four types is told to refresh; any other parent
// is left alone.
if (this.Parent is NineGamePlayoffsControl) ((NineGamePlayoffsControl)this.Parent).RefreshGames();
if (this.Parent is PlayoffBracketPanel) ((PlayoffBracketPanel)this.Parent).RefreshBracket();
if (this.Parent is FullPlayoffBracketPanel) ((FullPlayoffBracketPanel)this.Parent).RefreshBracket();
if (this.Parent is ThreeGamePlayoffsControl) ((ThreeGamePlayoffsControl)this.Parent).RefreshGames();
}

private void ReplayLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
{
// With no play data the replay window is not opened and a message is shown, but the score is
// revealed either way.
if (GetGame().GamePlayData.Count > 0)
{
PlaybackForm replayForm = new PlaybackForm(GetGame().AwayTeam.Mascot + StringTable.efe(805506873) + GetGame().HomeTeam.Mascot, GetGame());
replayForm.ShowDialog((IWin32Window)this);
replayForm.Dispose();
}
else
{
MessageBox.Show(StringTable.efe(805506869));
}

GetGame().ShowScore = true;
UpdateDisplay();
}

private void MatchupLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
{
// Unlike the other dialogs, viewing the matchup leaves ShowScore unchanged.
HtmlViewerDialog matchupForm = new HtmlViewerDialog(GetGame().AwayTeam.Mascot + StringTable.efe(805506873) + GetGame().HomeTeam.Mascot, GetGame().MatchupHTML(PFS.Enums.HtmlFormat.Internal, true));
matchupForm.ShowDialog((IWin32Window)this);
matchupForm.Dispose();
}

private void StatsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
{
StatsDialog2 statsDialog = new StatsDialog2(GetGame().AwayTeam.Mascot + StringTable.efe(805506873) + GetGame().HomeTeam.Mascot, GetGame());
statsDialog.ShowDialog((IWin32Window)this);
statsDialog.Dispose();
GetGame().ShowScore = true;
UpdateDisplay();
}

protected override void Dispose(bool disposing)
{
if (disposing && components != null)
{
components.Dispose();
}

base.Dispose(disposing);
}

/// <summary>
/// Away cells sit at y 31 and home cells at y 63, in columns 24 pixels apart from x 134 to 254,
/// with the links in a row at y 99.
/// </summary>
private void InitializeComponent()
{
this.statsLink = new LinkLabel();
this.matchupLink = new LinkLabel();
this.mainPanel = new Panel();
this.replayLink = new LinkLabel();
this.scorePanel = new Panel();
this.awayNameLabel = new Label();
this.homeNameLabel = new Label();
this.awayQ1Label = new Label();
this.homeQ1Label = new Label();
this.awayQ2Label = new Label();
this.homeQ2Label = new Label();
this.awayQ3Label = new Label();
this.homeQ3Label = new Label();
this.awayQ4Label = new Label();
this.homeQ4Label = new Label();
this.awayOTLabel = new Label();
this.homeOTLabel = new Label();
this.awayTotalLabel = new Label();
this.homeTotalLabel = new Label();
this.homeLogoPictureBox = new PictureBox();
this.awayLogoPictureBox = new PictureBox();
this.totalHeaderLabel = new Label();
this.q3HeaderLabel = new Label();
this.q2HeaderLabel = new Label();
this.q1HeaderLabel = new Label();
this.q4HeaderLabel = new Label();
this.otHeaderLabel = new Label();
this.teamHeaderLabel = new Label();
this.actionLink = new LinkLabel();
this.mainPanel.SuspendLayout();
this.scorePanel.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.homeLogoPictureBox)).BeginInit();
((System.ComponentModel.ISupportInitialize)(this.awayLogoPictureBox)).BeginInit();
this.SuspendLayout();
this.statsLink.ActiveLinkColor = Color.White;
this.statsLink.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
this.statsLink.ForeColor = Color.White;
this.statsLink.LinkColor = Color.White;
this.statsLink.Location = new Point(210, 99);
this.statsLink.Margin = new Padding(0);
this.statsLink.Name = StringTable.efe(805552007);
this.statsLink.Size = new Size(73, 20);
this.statsLink.TabIndex = 29;
this.statsLink.TabStop = true;
this.statsLink.Text = StringTable.efe(805552118);
this.statsLink.TextAlign = ContentAlignment.MiddleRight;
this.statsLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.StatsLink_LinkClicked);
this.matchupLink.ActiveLinkColor = Color.White;
this.matchupLink.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
this.matchupLink.ForeColor = Color.White;
this.matchupLink.LinkColor = Color.White;
this.matchupLink.Location = new Point(93, 99);
this.matchupLink.Name = StringTable.efe(805552103);
this.matchupLink.Size = new Size(67, 20);
this.matchupLink.TabIndex = 28;
this.matchupLink.TabStop = true;
this.matchupLink.Text = StringTable.efe(805552086);
this.matchupLink.TextAlign = ContentAlignment.MiddleLeft;
this.matchupLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.MatchupLink_LinkClicked);
this.mainPanel.BackColor = Color.Transparent;
this.mainPanel.Controls.Add(this.statsLink);
this.mainPanel.Controls.Add(this.matchupLink);
this.mainPanel.Controls.Add(this.replayLink);
this.mainPanel.Controls.Add(this.scorePanel);
this.mainPanel.Controls.Add(this.actionLink);
this.mainPanel.Dock = DockStyle.Fill;
this.mainPanel.Location = new Point(0, 0);
this.mainPanel.Margin = new Padding(0);
this.mainPanel.Name = StringTable.efe(805527323);
this.mainPanel.Size = new Size(288, 124);
this.mainPanel.TabIndex = 28;
this.replayLink.ActiveLinkColor = Color.White;
this.replayLink.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
this.replayLink.ForeColor = Color.White;
this.replayLink.LinkColor = Color.White;
this.replayLink.Location = new Point(163, 99);
this.replayLink.Margin = new Padding(0);
this.replayLink.Name = StringTable.efe(805552068);
this.replayLink.Size = new Size(47, 20);
this.replayLink.TabIndex = 27;
this.replayLink.TabStop = true;
this.replayLink.Text = StringTable.efe(805551927);
this.replayLink.TextAlign = ContentAlignment.MiddleLeft;
this.replayLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.ReplayLink_LinkClicked);
this.scorePanel.BackColor = Color.White;
this.scorePanel.BorderStyle = BorderStyle.FixedSingle;
this.scorePanel.Controls.Add(this.awayNameLabel);
this.scorePanel.Controls.Add(this.homeNameLabel);
this.scorePanel.Controls.Add(this.awayQ1Label);
this.scorePanel.Controls.Add(this.homeQ1Label);
this.scorePanel.Controls.Add(this.awayQ2Label);
this.scorePanel.Controls.Add(this.homeQ2Label);
this.scorePanel.Controls.Add(this.awayQ3Label);
this.scorePanel.Controls.Add(this.homeQ3Label);
this.scorePanel.Controls.Add(this.awayQ4Label);
this.scorePanel.Controls.Add(this.homeQ4Label);
this.scorePanel.Controls.Add(this.awayOTLabel);
this.scorePanel.Controls.Add(this.homeOTLabel);
this.scorePanel.Controls.Add(this.awayTotalLabel);
this.scorePanel.Controls.Add(this.homeTotalLabel);
this.scorePanel.Controls.Add(this.homeLogoPictureBox);
this.scorePanel.Controls.Add(this.awayLogoPictureBox);
this.scorePanel.Controls.Add(this.totalHeaderLabel);
this.scorePanel.Controls.Add(this.q3HeaderLabel);
this.scorePanel.Controls.Add(this.q2HeaderLabel);
this.scorePanel.Controls.Add(this.q1HeaderLabel);
this.scorePanel.Controls.Add(this.q4HeaderLabel);
this.scorePanel.Controls.Add(this.otHeaderLabel);
this.scorePanel.Controls.Add(this.teamHeaderLabel);
this.scorePanel.ForeColor = Color.Black;
this.scorePanel.Location = new Point(3, 3);
this.scorePanel.Name = StringTable.efe(805503128);
this.scorePanel.Size = new Size(280, 90);
this.scorePanel.TabIndex = 26;
this.awayNameLabel.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)(0));
this.awayNameLabel.Location = new Point(34, 31);
this.awayNameLabel.Name = StringTable.efe(805541620);
this.awayNameLabel.Size = new Size(94, 16);
this.awayNameLabel.TabIndex = 0;
this.homeNameLabel.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)(0));
this.homeNameLabel.Location = new Point(34, 63);
this.homeNameLabel.Name = StringTable.efe(805541511);
this.homeNameLabel.Size = new Size(94, 16);
this.homeNameLabel.TabIndex = 1;
this.awayQ1Label.BorderStyle = BorderStyle.FixedSingle;
this.awayQ1Label.FlatStyle = FlatStyle.System;
this.awayQ1Label.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
this.awayQ1Label.Location = new Point(134, 31);
this.awayQ1Label.Name = StringTable.efe(805541466);
this.awayQ1Label.Size = new Size(20, 16);
this.awayQ1Label.TabIndex = 2;
this.awayQ1Label.TextAlign = ContentAlignment.MiddleCenter;
this.homeQ1Label.BorderStyle = BorderStyle.FixedSingle;
this.homeQ1Label.FlatStyle = FlatStyle.System;
this.homeQ1Label.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
this.homeQ1Label.Location = new Point(134, 63);
this.homeQ1Label.Name = StringTable.efe(805541480);
this.homeQ1Label.Size = new Size(20, 16);
this.homeQ1Label.TabIndex = 3;
this.homeQ1Label.TextAlign = ContentAlignment.MiddleCenter;
this.awayQ2Label.BorderStyle = BorderStyle.FixedSingle;
this.awayQ2Label.FlatStyle = FlatStyle.System;
this.awayQ2Label.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
this.awayQ2Label.Location = new Point(158, 31);
this.awayQ2Label.Name = StringTable.efe(805540286);
this.awayQ2Label.Size = new Size(20, 16);
this.awayQ2Label.TabIndex = 4;
this.awayQ2Label.TextAlign = ContentAlignment.MiddleCenter;
this.homeQ2Label.BorderStyle = BorderStyle.FixedSingle;
this.homeQ2Label.FlatStyle = FlatStyle.System;
this.homeQ2Label.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
this.homeQ2Label.Location = new Point(158, 63);
this.homeQ2Label.Name = StringTable.efe(805541452);
this.homeQ2Label.Size = new Size(20, 16);
this.homeQ2Label.TabIndex = 5;
this.homeQ2Label.TextAlign = ContentAlignment.MiddleCenter;
this.awayQ3Label.BorderStyle = BorderStyle.FixedSingle;
this.awayQ3Label.FlatStyle = FlatStyle.System;
this.awayQ3Label.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
this.awayQ3Label.Location = new Point(182, 31);
this.awayQ3Label.Name = StringTable.efe(805540242);
this.awayQ3Label.Size = new Size(20, 16);
this.awayQ3Label.TabIndex = 6;
this.awayQ3Label.TextAlign = ContentAlignment.MiddleCenter;
this.homeQ3Label.BorderStyle = BorderStyle.FixedSingle;
this.homeQ3Label.FlatStyle = FlatStyle.System;
this.homeQ3Label.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
this.homeQ3Label.Location = new Point(182, 63);
this.homeQ3Label.Name = StringTable.efe(805540256);
this.homeQ3Label.Size = new Size(20, 16);
this.homeQ3Label.TabIndex = 7;
this.homeQ3Label.TextAlign = ContentAlignment.MiddleCenter;
this.awayQ4Label.BorderStyle = BorderStyle.FixedSingle;
this.awayQ4Label.FlatStyle = FlatStyle.System;
this.awayQ4Label.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
this.awayQ4Label.Location = new Point(206, 31);
this.awayQ4Label.Name = StringTable.efe(805540342);
this.awayQ4Label.Size = new Size(20, 16);
this.awayQ4Label.TabIndex = 8;
this.awayQ4Label.TextAlign = ContentAlignment.MiddleCenter;
this.homeQ4Label.BorderStyle = BorderStyle.FixedSingle;
this.homeQ4Label.FlatStyle = FlatStyle.System;
this.homeQ4Label.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
this.homeQ4Label.Location = new Point(206, 63);
this.homeQ4Label.Name = StringTable.efe(805540228);
this.homeQ4Label.Size = new Size(20, 16);
this.homeQ4Label.TabIndex = 9;
this.homeQ4Label.TextAlign = ContentAlignment.MiddleCenter;
this.awayOTLabel.BorderStyle = BorderStyle.FixedSingle;
this.awayOTLabel.FlatStyle = FlatStyle.System;
this.awayOTLabel.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
this.awayOTLabel.Location = new Point(230, 31);
this.awayOTLabel.Name = StringTable.efe(805540298);
this.awayOTLabel.Size = new Size(20, 16);
this.awayOTLabel.TabIndex = 10;
this.awayOTLabel.TextAlign = ContentAlignment.MiddleCenter;
this.homeOTLabel.BorderStyle = BorderStyle.FixedSingle;
this.homeOTLabel.FlatStyle = FlatStyle.System;
this.homeOTLabel.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
this.homeOTLabel.Location = new Point(230, 63);
this.homeOTLabel.Name = StringTable.efe(805540312);
this.homeOTLabel.Size = new Size(20, 16);
this.homeOTLabel.TabIndex = 11;
this.homeOTLabel.TextAlign = ContentAlignment.MiddleCenter;
this.awayTotalLabel.BorderStyle = BorderStyle.FixedSingle;
this.awayTotalLabel.FlatStyle = FlatStyle.System;
this.awayTotalLabel.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
this.awayTotalLabel.Location = new Point(254, 31);
this.awayTotalLabel.Name = StringTable.efe(805541496);
this.awayTotalLabel.Size = new Size(20, 16);
this.awayTotalLabel.TabIndex = 12;
this.awayTotalLabel.TextAlign = ContentAlignment.MiddleCenter;
this.homeTotalLabel.BorderStyle = BorderStyle.FixedSingle;
this.homeTotalLabel.FlatStyle = FlatStyle.System;
this.homeTotalLabel.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
this.homeTotalLabel.Location = new Point(254, 63);
this.homeTotalLabel.Name = StringTable.efe(805541384);
this.homeTotalLabel.Size = new Size(20, 16);
this.homeTotalLabel.TabIndex = 13;
this.homeTotalLabel.TextAlign = ContentAlignment.MiddleCenter;
this.homeLogoPictureBox.Location = new Point(3, 59);
this.homeLogoPictureBox.Name = StringTable.efe(805552051);
this.homeLogoPictureBox.Size = new Size(25, 25);
this.homeLogoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
this.homeLogoPictureBox.TabIndex = 24;
this.homeLogoPictureBox.TabStop = false;
this.awayLogoPictureBox.Location = new Point(3, 27);
this.awayLogoPictureBox.Name = StringTable.efe(805552025);
this.awayLogoPictureBox.Size = new Size(25, 25);
this.awayLogoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
this.awayLogoPictureBox.TabIndex = 23;
this.awayLogoPictureBox.TabStop = false;
this.totalHeaderLabel.FlatStyle = FlatStyle.System;
this.totalHeaderLabel.Font = new Font(StringTable.efe(805504744), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)(0));
this.totalHeaderLabel.Location = new Point(254, 5);
this.totalHeaderLabel.Name = StringTable.efe(805503004);
this.totalHeaderLabel.Size = new Size(20, 16);
this.totalHeaderLabel.TabIndex = 22;
this.totalHeaderLabel.Text = StringTable.efe(805552015);
this.totalHeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
this.q3HeaderLabel.FlatStyle = FlatStyle.System;
this.q3HeaderLabel.Font = new Font(StringTable.efe(805504744), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)(0));
this.q3HeaderLabel.Location = new Point(182, 5);
this.q3HeaderLabel.Name = StringTable.efe(805509795);
this.q3HeaderLabel.Size = new Size(20, 16);
this.q3HeaderLabel.TabIndex = 19;
this.q3HeaderLabel.Text = StringTable.efe(805514549);
this.q3HeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
this.q2HeaderLabel.FlatStyle = FlatStyle.System;
this.q2HeaderLabel.Font = new Font(StringTable.efe(805504744), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)(0));
this.q2HeaderLabel.Location = new Point(158, 5);
this.q2HeaderLabel.Name = StringTable.efe(805509790);
this.q2HeaderLabel.Size = new Size(20, 16);
this.q2HeaderLabel.TabIndex = 18;
this.q2HeaderLabel.Text = StringTable.efe(805509533);
this.q2HeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
this.q1HeaderLabel.FlatStyle = FlatStyle.System;
this.q1HeaderLabel.Font = new Font(StringTable.efe(805504744), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)(0));
this.q1HeaderLabel.Location = new Point(134, 5);
this.q1HeaderLabel.Name = StringTable.efe(805509773);
this.q1HeaderLabel.Size = new Size(20, 16);
this.q1HeaderLabel.TabIndex = 17;
this.q1HeaderLabel.Text = StringTable.efe(805509544);
this.q1HeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
this.q4HeaderLabel.FlatStyle = FlatStyle.System;
this.q4HeaderLabel.Font = new Font(StringTable.efe(805504744), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)(0));
this.q4HeaderLabel.Location = new Point(206, 5);
this.q4HeaderLabel.Name = StringTable.efe(805509880);
this.q4HeaderLabel.Size = new Size(20, 16);
this.q4HeaderLabel.TabIndex = 20;
this.q4HeaderLabel.Text = StringTable.efe(805514541);
this.q4HeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
this.otHeaderLabel.FlatStyle = FlatStyle.System;
this.otHeaderLabel.Font = new Font(StringTable.efe(805504744), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)(0));
this.otHeaderLabel.Location = new Point(230, 5);
this.otHeaderLabel.Name = StringTable.efe(805508761);
this.otHeaderLabel.Size = new Size(20, 16);
this.otHeaderLabel.TabIndex = 21;
this.otHeaderLabel.Text = StringTable.efe(805529230);
this.otHeaderLabel.TextAlign = ContentAlignment.MiddleCenter;
this.teamHeaderLabel.FlatStyle = FlatStyle.System;
this.teamHeaderLabel.Font = new Font(StringTable.efe(805504744), 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)(0));
this.teamHeaderLabel.Location = new Point(8, 5);
this.teamHeaderLabel.Name = StringTable.efe(805509879);
this.teamHeaderLabel.Size = new Size(120, 16);
this.teamHeaderLabel.TabIndex = 16;
this.teamHeaderLabel.Text = StringTable.efe(805504724);
this.teamHeaderLabel.TextAlign = ContentAlignment.MiddleLeft;
this.actionLink.ActiveLinkColor = Color.White;
this.actionLink.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
this.actionLink.ForeColor = Color.White;
this.actionLink.LinkColor = Color.White;
this.actionLink.Location = new Point(3, 99);
this.actionLink.Name = StringTable.efe(805551997);
this.actionLink.Size = new Size(84, 20);
this.actionLink.TabIndex = 17;
this.actionLink.TabStop = true;
this.actionLink.Text = StringTable.efe(805551108);
this.actionLink.TextAlign = ContentAlignment.MiddleLeft;
this.actionLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.ActionLink_LinkClicked);
this.AutoScaleMode = AutoScaleMode.None;
this.BackColor = Color.Transparent;
this.Controls.Add(this.mainPanel);
this.DoubleBuffered = true;
this.Margin = new Padding(0);
this.Name = StringTable.efe(805463205);
this.Size = new Size(288, 124);
this.Load += new EventHandler(this.GamePanel_Load);
this.mainPanel.ResumeLayout(false);
this.scorePanel.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.homeLogoPictureBox)).EndInit();
((System.ComponentModel.ISupportInitialize)(this.awayLogoPictureBox)).EndInit();
this.ResumeLayout(false);
}
}
