/*
 * Animates recorded football plays one at a time and fills a play-by-play browser pane for each
 * one. The animation worker's DoWork only bumps a run counter and calls PlayAnimation, which posts
 * itself to the UI thread. There it loops over the current play's frames and keeps the window
 * responsive through Application.DoEvents. For each play, ShowPlayDetails parses the
 * pipe-separated summary first, setting the offense side, scrimmage line and first-down line that
 * the rest of the play reads. DrawFrame then renders each frame onto a field bitmap and copies a
 * scrolled slice to the frame panel. The buttons steer playback by cancelling the worker, moving
 * currentPlayIndex and starting a new run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using PFS;
using static PFS.Enums;

/// <summary>
/// A fixed-size, immovable tool window. The list of plays is chosen at construction and never
/// changes afterwards; currentPlayIndex walks through it.
/// </summary>
public sealed class PlaybackForm : Form
{
    #region private translations

    /// <summary>
    /// Registers the embedded font bytes with GDI. LoadFont calls it before it adds the same bytes
    /// to a PrivateFontCollection.
    /// </summary>
    [DllImport("gdi32.dll")]
    private static extern IntPtr AddFontMemResourceEx(byte[] pbFont, int cbFont, IntPtr pdv, out uint pcFonts);

    [DllImport("gdi32.dll")]
    internal static extern bool RemoveFontMemResourceEx(IntPtr fh);

    #endregion

    #region private delegates

    /// <summary>
    /// These delegate types let the matching methods re-post themselves through BeginInvoke when
    /// they are called off the UI thread.
    /// </summary>
    private delegate void PlayDataAction(PlayData playData);
    private delegate void PlayDataRenderer(PlayData playData);
    private delegate void BoolAction(bool value);
    private delegate void VoidAction();

    #endregion

    #region private properties

    private NavigationBrowser playByPlayBrowser;

    private System.ComponentModel.IContainer components;

    private Button rewindButton;
    private Button fastForwardButton;
    private Button playButton;

    private Panel gridFramePanel;
    private Label awayScoreLabel;
    private Label homeScoreLabel;
    private PictureBox awayLogoPictureBox;
    private Label awayTeamLabel;
    private Label homeTeamLabel;
    private Panel framePanel;
    private PictureBox homeLogoPictureBox;

    /// <summary>
    /// currentPlayIndex ranges from 0 to plays.Count; a value equal to Count means there is nothing
    /// left to play. currentFrame is 1-based, runs up to frameCount, and is advanced by DrawFrame.
    /// </summary>
    private int currentPlayIndex;
    private int currentFrame;
    private int frameCount;

    /// <summary>
    /// Position on the 0–300 scale that DrawFrame maps across the field width. ShowPlayDetails sets
    /// it, and it keeps the previous play's value when the current play's field does not parse.
    /// </summary>
    private int lineOfScrimmage;

    /// <summary>
    /// On the same 0–300 scale as lineOfScrimmage, and updated under the same conditions.
    /// </summary>
    private int firstDownLine;

    /// <summary>
    /// Milliseconds to wait between plays. It stays zero until ResetSpeed runs on Load.
    /// </summary>
    private int playDelay;

    /// <summary>
    /// Milliseconds to wait between frames. It is set by ResetSpeed or copied straight from the
    /// speed track bar, so a larger value plays more slowly.
    /// </summary>
    private int frameDelay;

    private Label awayFormationLabel;
    private Label awayPlayCallLabel;
    private Label homePlayCallLabel;
    private Label homeFormationLabel;
    private Label homeStatsLabel;
    private Label awayStatsLabel;
    private Label homeTimeoutsLabel;
    private Label homeRunClockLabel;
    private Label awayTimeoutsLabel;
    private Label awayRunClockLabel;
    private Label gameTimeLabel;

    private System.ComponentModel.BackgroundWorker animationWorker;
    private Button nextButton;
    private Button pauseButton;

    private ToolTip toolTip;

    private readonly string title;
    private readonly List<PlayData> plays;

    /// <summary>
    /// Field 7 of the current play's summary. "Home" makes DrawFrame lay the field out
    /// left-to-right and swaps which side's labels show the offense; any other value mirrors it.
    /// </summary>
    private string offenseSide = string.Empty;

    private TrackBar speedTrackBar;

    private Game currentGame;

    /// <summary>
    /// Run counter. Each DoWork increments it, and a running PlayAnimation compares it to the value
    /// it read at entry so that it abandons itself once a newer run has started.
    /// </summary>
    private int animationRun;

    // Set only by the one-game replay constructor: its plays all belong to this game, which may be
    // a playoff or exhibition game outside the schedule's game list.
    private readonly Game replayGame;

    //The private font collection to get the font from resources
    private static PrivateFontCollection privateFonts;

    #endregion

    #region constructors

    /// <summary>
    /// Shared setup for both public constructors. Each public constructor fills plays afterwards.
    /// </summary>
    private PlaybackForm(string title)
    {
        InitializeComponent();

        // Double-buffered, fully user-painted form, which limits flicker while frames are redrawn.
        SetStyle(
            ControlStyles.UserPaint |
            ControlStyles.OptimizedDoubleBuffer |
            ControlStyles.AllPaintingInWmPaint, true);

        this.title = title;
    }

    /// <summary>
    /// Builds the play list from the league's game highlights. The filter "dp" keeps only plays
    /// from the previous week; any other filter keeps every highlight.
    /// </summary>
    public PlaybackForm(string title, string filter) : this(title)
    {
        plays = new List<PlayData>();

        if (filter == "dp")
        {
            foreach (PlayData playData in SessionState.CurrentLeague.GetGameHighlights())
            {
                // First throws if a highlight's GameID is not in the first schedule's games, so
                // every highlight must belong to that schedule.
                Game game = SessionState.CurrentLeague.FindFirstSchedule().GetGames().First(p => p.GameID == playData.GameID);

                // Example: if ProcessWeek() returns 5, only plays from week-4 games are kept.
                if (game.WeekNumber == SessionState.CurrentLeague.ProcessWeek() - 1) //the game is from the previous week
                {
                    plays.Add(playData);
                }
            }
        }
        else
        {
            plays.AddRange(SessionState.CurrentLeague.GetGameHighlights());
        }
    }

    /// <summary>
    /// Replays one game's own plays (the game center's and the game panels' replay link).
    /// </summary>
    public PlaybackForm(string title, Game game) : this(title)
    {
        // The plays are copied into a new list, so the form's list is separate from the game's
        // collection.
        plays = new List<PlayData>(game.GamePlayData);

        replayGame = game;
    }

    #endregion

    #region protected methods

    protected override void WndProc(ref System.Windows.Forms.Message m)
    {
        // The base handler computes the hit-test result first. Rewriting a caption hit to a client
        // hit then makes dragging the title bar do nothing.
        base.WndProc(ref m);

        // Disable move
        if (m.Msg == 0x84) // WM_NCHITTEST
            if ((int)m.Result == 0x01) // HTCAPTION
                m.Result = (IntPtr)(0x02); // HTCLIENT
    }

    #endregion

    #region private methods

    /// <summary>
    /// Plays the current play. When singlePlay is false, it then recursively advances through the
    /// remaining plays, pausing playDelay between them. It returns early whenever the worker is
    /// cancelled or a newer run has begun.
    /// </summary>
    private void PlayAnimation(bool singlePlay)
    {
        // Called from the worker's DoWork, this re-posts to the UI thread and returns, so the
        // worker finishes almost at once and all drawing happens on the UI thread.
        if (InvokeRequired)
        {
            this.BeginInvoke(new BoolAction(PlayAnimation), new object[] { singlePlay });
            return;
        }

        // Captured once at entry. Clicks handled inside DoEvents can start a new run while this
        // call is still on the stack, and a change in this value is how this call notices.
        int run = Thread.VolatileRead(ref this.animationRun);

        // When the index has reached plays.Count, whether through Next or the end of the list,
        // nothing is shown and the chain of plays ends.
        if(currentPlayIndex < this.plays.Count)
        {
            PlayData playData = this.plays[this.currentPlayIndex];

            // A one-game replay uses its own game. Otherwise the game is looked up in the first
            // schedule, and First throws if it is not found.
            Game game = replayGame ?? SessionState.CurrentLeague.FindFirstSchedule().GetGames().First(p => p.GameID == playData.GameID);

            this.currentGame = game;

            homeTeamLabel.Text = game.HomeTeam.TeamName;
            this.awayTeamLabel.Text = game.AwayTeam.TeamName;

            this.homeLogoPictureBox.Image = game.HomeTeam.TeamLogo;
            this.awayLogoPictureBox.Image = game.AwayTeam.TeamLogo;

            awayStatsLabel.Text = "";
            homeStatsLabel.Text = "";

            // This must run before the branch below, because it sets offenseSide from the play's
            // summary. It runs synchronously here because the caller is already on the UI thread.
            this.ShowPlayDetails(playData);

            // When the offense is home, the offensive formation, play and stats go into the
            // away-side labels and the defensive ones into the home-side labels. The else branch
            // swaps them back.
            if (this.offenseSide == "Home")
            {
                awayFormationLabel.Text = string.Format("Offense ({0})", playData.OffensiveFormation);
                this.awayPlayCallLabel.Text = string.Format("Play: {0}", playData.OffensivePlayName);
                this.homeFormationLabel.Text = string.Format("Offense ({0})", playData.DefensiveFormation);
                this.homePlayCallLabel.Text = string.Format("Play: {0}", playData.DefensivePlayName);
                if (playData.OffensiveStats != null)
                {
                    foreach (string value in playData.OffensiveStats)
                    {
                        // Each stat entry ends with a newline, and the "&#13;" markers inside an
                        // entry are turned into line breaks.
                        this.awayStatsLabel.Text +=
                            string.Format("{0}{1}", value.Replace("&#13;", System.Environment.NewLine), System.Environment.NewLine);
                    }
                }
                if (playData.DefensiveStats != null)
                {
                    foreach (string value in playData.DefensiveStats)
                    {
                        this.homeStatsLabel.Text +=
                            string.Format("{0}{1}", value.Replace("&#13;", System.Environment.NewLine), System.Environment.NewLine);
                    }
                }
            }
            else
            {
                awayFormationLabel.Text = string.Format("Offense ({0})", playData.DefensiveFormation);
                this.awayPlayCallLabel.Text = string.Format("Play: {0}", playData.DefensivePlayName);
                this.homeFormationLabel.Text = string.Format("Offense ({0})", playData.OffensiveFormation);
                this.homePlayCallLabel.Text = string.Format("Play: {0}", playData.OffensivePlayName);
                if (playData.OffensiveStats != null)
                {
                    foreach (string value in playData.OffensiveStats)
                    {
                        this.homeStatsLabel.Text +=
                            string.Format("{0}{1}", value.Replace("&#13;", System.Environment.NewLine), System.Environment.NewLine);
                    }
                }
                if (playData.DefensiveStats != null)
                {
                    foreach (string value in playData.DefensiveStats)
                    {
                        this.awayStatsLabel.Text +=
                            string.Format("{0}{1}", value.Replace("&#13;", System.Environment.NewLine), System.Environment.NewLine);
                    }
                }
            }

            // The frame count is the highest Frame number among the offensive players. A play with
            // no offensive coordinates gets 0 frames and skips straight to the between-play delay.
            this.frameCount = 0;
            if (playData.OffensiveTeam != null &&
                playData.OffensiveTeam.Count > 0)
            {
                this.frameCount = playData.OffensiveTeam.Max(p => p.Frame);
            }
            // Frames are numbered from 1. DrawFrame increments currentFrame after drawing, and
            // that is what moves this loop forward.
            this.currentFrame = 1;

            // ShowPlayByPlay reads plays[currentPlayIndex], so it must run before the index is
            // advanced below.
            this.ShowPlayByPlay();

            // Lets the new labels and browser text paint before the frame loop starts blocking
            // with Sleep.
            Application.DoEvents();

            while (this.frameCount > 0 &&
                this.currentFrame <= this.frameCount)
            {
                // Stop, rewind and the navigation buttons signal through CancelAsync or by starting
                // a new run, and these checks are how a running play notices it.
                if (animationWorker.CancellationPending || run != Thread.VolatileRead(ref this.animationRun))
                {
                    return;
                }

                // This is a direct call on the UI thread, so DrawFrame finishes, including its
                // currentFrame++, before the loop condition is tested again.
                DrawFrame(playData);

                Thread.Sleep(this.frameDelay);

                Application.DoEvents();
            }

            // Checked again after the last frame so that a cancelled run does not advance the
            // index or start the next play.
            if (animationWorker.CancellationPending || run != Thread.VolatileRead(ref this.animationRun))
            {
                return;
            }

            if (!singlePlay)
            {
                // Clamped at plays.Count, so the recursive call below finds no play and stops.
                this.currentPlayIndex = Math.Min(this.plays.Count, this.currentPlayIndex + 1);
                
                Application.DoEvents();

                Thread.Sleep(this.playDelay);

                // Each following play adds another nested call, and this continues until the list
                // runs out or a check above returns.
                PlayAnimation(false);
            }
        }

    }

    /// <summary>
    /// Renders one frame onto a fresh field bitmap and copies part of it onto the frame panel. It
    /// also advances currentFrame when a frame exists, and reads the lineOfScrimmage, firstDownLine
    /// and offenseSide values set by ShowPlayDetails.
    /// </summary>
    private void DrawFrame(PlayData playData)
    {
        if (InvokeRequired)
        {
            this.BeginInvoke(new PlayDataRenderer(DrawFrame), playData);
            return;
        }

        Bitmap image;

        // The home team's field type picks the field background; any value other than "Grass" gets
        // the other image.
        if (currentGame.HomeTeam.FieldType == "Grass")
        {
            image = ImageResources.ImageResource28();
        }
        else
        {
            image = ImageResources.ImageResource11();
        }
        var ballImage = ImageResources.ImageResource07();

        // The playing area spans the image width minus 100 pixels on each side. For a
        // 1200-pixel-wide image, num is 1000, and yard positions run from x=100 to x=1100.
        float num = (float)image.Width - 200f;
        float num2 = (float)image.Height;

        // Disposed in the outer finally, after the panel copy, because that copy draws the same
        // bitmap.
        var graphics = Graphics.FromImage(image);
        try
        {
            graphics.TextRenderingHint = TextRenderingHint.AntiAlias;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

            // true when the home side has the ball. Positions are then used as-is; otherwise they
            // are mirrored as 300 minus the value, so the field reads from the other end.
            bool left = offenseSide == "Home";

            int frameHeight = this.framePanel.Height;

            // Worked example with num 1000: a lineOfScrimmage of 150 gives 100 + 0.5·1000 = 600.
            // Mirrored, 40 gives 100 + (260/300)·1000 = 966.
            float num3 = (float)(100 + (int)((this.lineOfScrimmage / 300f) * (float)num));
            float num4 = (float)(100 + (int)((this.firstDownLine / 300f) * (float)num));

            if (!left)
            {
                num3 = (float)(100 + (int)((300f - (float)this.lineOfScrimmage) / 300f * (float)num));
                num4 = (float)(100 + (int)((300f - (float)this.firstDownLine) / 300f * (float)num));
            }

            // The scrimmage line is drawn in blue and the first-down line in yellow, both spanning
            // the full panel height.
            graphics.DrawLine(Pens.Blue, num3, 0, num3, frameHeight);
            graphics.DrawLine(Pens.Yellow, num4, 0, num4, frameHeight);

            // The midfield logo is drawn at 75% opacity in a fixed 100×100 box.
            Image rotatedWaterMarkHomeTeamMidfield = GameDataUtilities.SetImageOpacity(currentGame.HomeTeam.OverrideTeamLogoMidfield, 0.75f);
            graphics.DrawImage(rotatedWaterMarkHomeTeamMidfield, 545, 220, 100, 100);

            var rotatedWaterMarkHomeTeamEndzone = currentGame.HomeTeam.OverrideTeamLogoEndzone;

            graphics.DrawImage(rotatedWaterMarkHomeTeamEndzone, 0, 0, 92, 540);

            // The endzone logo is drawn at the left edge, then rotated 180 degrees and drawn again
            // at x=1108, so both endzones show it facing inward.
            rotatedWaterMarkHomeTeamEndzone.RotateFlip(RotateFlipType.Rotate180FlipNone);

            graphics.DrawImage(rotatedWaterMarkHomeTeamEndzone, 1108, 0, 92, 540);

            // x pixel of the ball carrier. It stays 0 when no drawn player has the ball, and that
            // pins the scroll at the left edge below.
            int num5 = 0;

            if (this.frameCount > 0 &&
                this.currentFrame <= this.frameCount)
            {
                Font font2 = new Font("ARIAL", 9f, FontStyle.Bold);
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                var stringFormat = sf;

                Brush DarkerBrushPrimaryColor;
                Brush DarkerBrushSecondaryColor;
                Brush LighterBrushPrimaryColor;
                Brush LighterBrushSecondaryColor;

                // "Primary" brushes color the OffensiveTeam markers and "Secondary" the
                // DefensiveTeam markers. When both teams share a main color, the home side
                // switches to its alternate color so the two sides still differ. For example, with
                // equal colors and home on offense, offense is filled with the home alternate and
                // defense with the away main color.
                if (currentGame.HomeTeam.TeamColor == currentGame.AwayTeam.TeamColor)
                {
                    if (left)
                    {
                        DarkerBrushPrimaryColor = new SolidBrush(currentGame.HomeTeam.TeamAlternateColor);
                        DarkerBrushSecondaryColor = new SolidBrush(currentGame.AwayTeam.TeamColor);
                        LighterBrushPrimaryColor = new SolidBrush(currentGame.HomeTeam.TeamColor);
                        LighterBrushSecondaryColor = new SolidBrush(currentGame.AwayTeam.TeamAlternateColor);
                    }
                    else
                    {
                        DarkerBrushPrimaryColor = new SolidBrush(currentGame.AwayTeam.TeamColor);
                        DarkerBrushSecondaryColor = new SolidBrush(currentGame.HomeTeam.TeamAlternateColor);
                        LighterBrushPrimaryColor = new SolidBrush(currentGame.AwayTeam.TeamAlternateColor);
                        LighterBrushSecondaryColor = new SolidBrush(currentGame.HomeTeam.TeamColor);
                    }
                }
                else
                {
                    if (left)
                    {
                        DarkerBrushPrimaryColor = new SolidBrush(currentGame.HomeTeam.TeamColor);
                        DarkerBrushSecondaryColor = new SolidBrush(currentGame.AwayTeam.TeamColor);
                        LighterBrushPrimaryColor = new SolidBrush(currentGame.HomeTeam.TeamAlternateColor);
                        LighterBrushSecondaryColor = new SolidBrush(currentGame.AwayTeam.TeamAlternateColor);
                    }
                    else
                    {
                        DarkerBrushPrimaryColor = new SolidBrush(currentGame.AwayTeam.TeamColor);
                        DarkerBrushSecondaryColor = new SolidBrush(currentGame.HomeTeam.TeamColor);
                        LighterBrushPrimaryColor = new SolidBrush(currentGame.AwayTeam.TeamAlternateColor);
                        LighterBrushSecondaryColor = new SolidBrush(currentGame.HomeTeam.TeamAlternateColor);
                    }
                }
                
                // One entry per distinct player: that player's first coordinate at the current
                // frame. Players with no coordinate at this frame drop out through the null
                // filter.
                var homeCoordinates = playData.OffensiveTeam
                    .Select(p => p.PlayerID)
                    .Distinct()
                    .Select(a =>
                        playData.OffensiveTeam
                        .Where(p => p.Frame == this.currentFrame && p.PlayerID == a)
                        .FirstOrDefault())
                    .Where(p => p != null)
                    .ToList();

                var awayCoordinates = playData.DefensiveTeam
                    .Select(p => p.PlayerID)
                    .Distinct()
                    .Select(a =>
                        playData.DefensiveTeam
                        .Where(p => p.Frame == this.currentFrame && p.PlayerID == a)
                        .FirstOrDefault())
                    .Where(p => p != null)
                    .ToList();

                // The defense is drawn first, so offensive markers sit on top of it.
                foreach (PlayerCoordinate coordinate in awayCoordinates)
                {
                    int xPos;
                    int yPos;
                    if (left)
                    {
                        // Coordinate Y runs along the field on the 0–300 scale, and X runs across
                        // it on a 0–180 scale that is mapped to the image height.
                        xPos = (100 + (int)(((float)coordinate.Y / 300f) * (float)num));
                        yPos = (int)(((float)coordinate.X / 180f) * (float)num2);
                    }
                    else
                    {
                        xPos = (100 + (int)(((300f - (float)coordinate.Y) / 300f) * (float)num));
                        yPos = (int)(((float)coordinate.X / 180f) * (float)num2);
                    }

                    // The ball carrier gets a yellow outline and the ball image; everyone else
                    // gets a black outline. Markers are 25 pixels wide and sit up and to the left
                    // of the computed point.
                    if (coordinate.HasBall)
                    {
                        graphics.FillEllipse(DarkerBrushSecondaryColor, xPos - 25, yPos - 25, 25, 25);
                        graphics.DrawEllipse(Pens.Yellow, xPos - 25, yPos - 25, 25, 25);

                        num5 = xPos;

                        string label = string.Empty;

                        // Player lookup by ID. The label stays empty when the player is not found
                        // or when the league's bubble-text setting matches neither string below.
                        Player player = SessionState.CurrentLeague.GetEveryPlayer().Where(p => p.PlayerID == coordinate.PlayerID).FirstOrDefault();

                        if (player != null && SessionState.CurrentLeague.GetPlayerBubbleText() == StringTable.Get(805503941)) //must use a player's position as the label
                        {
                            label = player.Position.ToString();
                        }
                        if (player != null && SessionState.CurrentLeague.GetPlayerBubbleText() == StringTable.Get(805511731)) //must use a player's number as the label
                        {
                            label = player.Number.ToString();
                        }

                        //draw player label
                        graphics.DrawString(label, font2, LighterBrushSecondaryColor, xPos - 12, yPos - 12, stringFormat);
                        //draw football above player head
                        graphics.DrawImageUnscaled(ballImage, xPos - (ballImage.Width / 2) - 12, yPos - (ballImage.Height / 2));
                    }
                    else
                    {
                        graphics.FillEllipse(DarkerBrushSecondaryColor, xPos - 25, yPos - 25, 25, 25);
                        graphics.DrawEllipse(Pens.Black, xPos - 25, yPos - 25, 25, 25);

                        string label = string.Empty;

                        Player player = SessionState.CurrentLeague.GetEveryPlayer().Where(p => p.PlayerID == coordinate.PlayerID).FirstOrDefault();

                        if (player != null && SessionState.CurrentLeague.GetPlayerBubbleText() == StringTable.Get(805503941)) //must use a player's position as the label
                        {
                            label = player.Position.ToString();
                        }
                        if (player != null && SessionState.CurrentLeague.GetPlayerBubbleText() == StringTable.Get(805511731)) //must use a player's number as the label
                        {
                            label = player.Number.ToString();
                        }

                        //draw player label
                        graphics.DrawString(label, font2, LighterBrushSecondaryColor, xPos - 12, yPos - 12, stringFormat);
                    }
                }

                // OrderBy puts false before true, so the offensive ball carrier is drawn last and
                // ends up on top.
                foreach (PlayerCoordinate coordinate in homeCoordinates.OrderBy(p => p.HasBall))
                {
                    int xPos;
                    int yPos;

                    if (left)
                    {
                        xPos = (100 + (int)(((float)coordinate.Y / 300f) * (float)num));
                        yPos = (int)(((float)coordinate.X / 180f) * (float)num2);
                    }
                    else
                    {
                        xPos = (100 + (int)(((300f - (float)coordinate.Y) / 300f) * (float)num));
                        yPos = (int)(((float)coordinate.X / 180f) * (float)num2);
                    }

                    if (coordinate.HasBall)
                    {
                        graphics.FillEllipse(DarkerBrushPrimaryColor, xPos - 25, yPos - 25, 25, 25);
                        graphics.DrawEllipse(Pens.Yellow, xPos - 25, yPos - 25, 25, 25);

                        // If several drawn players have HasBall set, the last one drawn decides
                        // the scroll position.
                        num5 = xPos;

                        string label = string.Empty;

                        Player player = SessionState.CurrentLeague.GetEveryPlayer().Where(p => p.PlayerID == coordinate.PlayerID).FirstOrDefault();

                        if (player != null && SessionState.CurrentLeague.GetPlayerBubbleText() == StringTable.Get(805503941)) //must use a player's position as the label
                        {
                            label = player.Position.ToString();
                        }
                        if (player != null && SessionState.CurrentLeague.GetPlayerBubbleText() == StringTable.Get(805511731)) //must use a player's number as the label
                        {
                            label = player.Number.ToString();
                        }

                        //draw player label
                        graphics.DrawString(label, font2, LighterBrushPrimaryColor, xPos - 12, yPos - 12, stringFormat);
                        //draw football above player head
                        graphics.DrawImageUnscaled(ballImage, xPos - (ballImage.Width / 2) - 12, yPos - (ballImage.Height / 2));
                    }
                    else
                    {
                        graphics.FillEllipse(DarkerBrushPrimaryColor, xPos - 25, yPos - 25, 25, 25);
                        graphics.DrawEllipse(Pens.Black, xPos - 25, yPos - 25, 25, 25);

                        string label = string.Empty;

                        Player player = SessionState.CurrentLeague.GetEveryPlayer().Where(p => p.PlayerID == coordinate.PlayerID).FirstOrDefault();

                        if (player != null && SessionState.CurrentLeague.GetPlayerBubbleText() == StringTable.Get(805503941)) //must use a player's position as the label
                        {
                            label = player.Position.ToString();
                        }
                        if (player != null && SessionState.CurrentLeague.GetPlayerBubbleText() == StringTable.Get(805511731)) //must use a player's number as the label
                        {
                            label = player.Number.ToString();
                        }

                        //draw player label
                        graphics.DrawString(label, font2, LighterBrushPrimaryColor, xPos - 12, yPos - 12, stringFormat);
                    }
                }

                // Only advances when a frame was actually drawn. When the frame count is exceeded,
                // the loop in PlayAnimation has already ended.
                this.currentFrame++;
            }

            // The view can scroll left by at most half the image width, and num8 is clamped to the
            // range [num6, 0]. Example with width 1200 and num 1000: num6 = -600. A ball at x=600
            // gives (510/1000)·-600 = -306, so the image is drawn 306 pixels to the left. A ball x
            // of 0 gives +54, which is clamped to 0.
            int num6 = image.Width / 2 * -1;
            int num8 = Math.Max(num6, Math.Min(0, (int)((float)(num5 - 90) / num * (float)num6)));
            // The image is drawn straight onto the panel's surface rather than in a Paint handler,
            // so a repaint of the panel is not redrawn from here.
            Graphics graphics2 = this.framePanel.CreateGraphics();
            try
            {
                graphics2.DrawImage(image, num8, 0, image.Width, image.Height);
            }
            finally
            {
                if (graphics2 != null)
                {
                    graphics2.Dispose();
                }
            }
        }
        finally
        {
            graphics.Dispose();
        }
    }

    /// <summary>
    /// Rebuilds the browser document from the current play's play-by-play text as a table with one
    /// row per "&lt;br/&gt;"-separated line, colored by keywords.
    /// </summary>
    private void ShowPlayByPlay()
    {
        if (InvokeRequired)
        {
            this.BeginInvoke(new VoidAction(ShowPlayByPlay));
            return;
        }

        // Because "<br/>" is always appended, the split below always ends with an empty string,
        // which becomes an empty final row.
        var collection = new StringBuilder();
        collection.Append(this.plays[this.currentPlayIndex].PlayByPlay);
        collection.Append("<br/>");

        string text = collection.ToString();

        if (text.Length == 0)
        {
            return;
        }

        // The league's report text goes first, then the table, then the report header from
        // League.BuildReportHeader.
        collection = new StringBuilder();
        collection.Append(SessionState.CurrentLeague.BuildReportText(false, HtmlFormat.Internal));
        collection.Append("</head><body>");
        collection.Append("<table width='100%'>");

        // Toggles on each line, so rows alternate between white and light blue, starting with
        // white.
        bool flag = false;

        // Caches each team's small-logo HTML by team ID, so repeated lines for one team look it up
        // only once per rebuild.
        Dictionary<int, string> cache = new Dictionary<int, string>();

        foreach (string text2 in Regex.Split(text, "<br/>"))
        {
            flag = !flag;
            collection.Append(flag ? "<tr style='background-color: #FFFFFF'>" : "<tr style='background-color: #C9E0F2'>");

            // A StatsBar line that mentions a timeout is shown bold and centered in the fifth
            // column only.
            if (text2.Contains("StatsBar"))
            {
                if (text2.ToLower().Contains("timeout") || text2.ToLower().Contains("time out"))
                {
                    collection.AppendFormat("<td></td><td></td><td></td><td></td><td style='text-align:center'><B>{0}</B></td>", text2.Replace(Environment.NewLine, string.Empty));
                    collection.Append("</tr>");
                    continue;
                }
            }

            // A line without the five fields and a leading team id (the text of a hidden format
            // string, the simulator's plain play lines) is shown raw in one cell, as the game's
            // play-by-play page (Game.PlayByPlayHTML) shows it.
            int lineTeamId;
            if (text2.Length > 0 && (text2.Split('|').Length < 5 || !int.TryParse(text2.Replace(Environment.NewLine, string.Empty).Split('|')[0], out lineTeamId)))
            {
                collection.AppendFormat("<td style='text-align:left;' colspan='5'>{0}</td>", text2.Replace(Environment.NewLine, string.Empty));
                collection.Append("</tr>");
                continue;
            }

            // From here a line has at least five pipe fields, and field 0 is a team ID that
            // GetTeamById resolves for the logo. The fields are then team, down, to-go, spot and
            // highlight text.
            if (text2.Length > 0)
            {
                string hook;
                if (cache.ContainsKey(int.Parse(text2.Replace(Environment.NewLine, string.Empty).Split('|')[0])))
                {
                    hook = cache[int.Parse(text2.Replace(Environment.NewLine, string.Empty).Split('|')[0])];
                }
                else
                {
                    var teamId = int.Parse(text2.Replace(Environment.NewLine, string.Empty).Split('|')[0]);

                    hook = SessionState.CurrentLeague.GetTeamById(teamId).TeamLogo_Small_HTML_Internal;

                    cache[teamId] = hook;
                }

                //team logo
                collection.AppendFormat("<td>{0}</td>", hook);

                //down
                collection.AppendFormat("<td style='text-align:center'>{0}</td>", text2.Replace(Environment.NewLine, string.Empty).Split('|')[1]);

                //togo
                collection.AppendFormat("<td style='text-align:center'>{0}</td>", text2.Replace(Environment.NewLine, string.Empty).Split('|')[2]);

                //spot
                collection.AppendFormat("<td style='text-align:center'>{0}</td>", text2.Replace(Environment.NewLine, string.Empty).Split('|')[3]);

                //play highlight
                string text3 = text2.Replace(Environment.NewLine, string.Empty).Split('|')[4];

                // The first matching keyword decides the style. For example, "intercepted the
                // pass" is caught by its own red branch before the punts/sacked group that also
                // lists it. Fumbles, touchbacks and kickoffs are bold yellow, and field goals are
                // bold light green.
                if (text3.ToLower().Contains("fumble recovery for"))
                {
                    collection.AppendFormat("<td style='text-align:left;color:yellow;text-shadow:1px 1px 0 black,-1px -1px 0 black,1px -1px 0 black,-1px 1px 0 black, 1px 1px 0 black,1px 1px 0 black,1px 1px 0 black,1px 1px 0 black;'><B>{0}</B></td>", text3);
                }
                else if (text3.ToLower().Contains("fumbled the ball"))
                {
                    collection.AppendFormat("<td style='text-align:left;color:yellow;text-shadow:1px 1px 0 black,-1px -1px 0 black,1px -1px 0 black,-1px 1px 0 black, 1px 1px 0 black,1px 1px 0 black,1px 1px 0 black,1px 1px 0 black;'><B>{0}</B></td>", text3);
                }
                else if (text3.ToLower().Contains("grabbed an interception for"))
                {
                    collection.AppendFormat("<td style='text-align:left;color:red;text-shadow:1px 1px 0 black,-1px -1px 0 black,1px -1px 0 black,-1px 1px 0 black, 1px 1px 0 black,1px 1px 0 black,1px 1px 0 black,1px 1px 0 black;'>{0}</td>", text3);
                }
                else if (text3.ToLower().Contains("intercepted the pass"))
                {
                    collection.AppendFormat("<td style='text-align:left;color:red;text-shadow:1px 1px 0 black,-1px -1px 0 black,1px -1px 0 black,-1px 1px 0 black, 1px 1px 0 black,1px 1px 0 black,1px 1px 0 black,1px 1px 0 black;'>{0}</td>", text3);
                }
                else if (text3.ToLower().Contains("touchback"))
                {
                    collection.AppendFormat("<td style='text-align:left;color:yellow;text-shadow:1px 1px 0 black,-1px -1px 0 black,1px -1px 0 black,-1px 1px 0 black, 1px 1px 0 black,1px 1px 0 black,1px 1px 0 black,1px 1px 0 black;'><B>{0}</B></td>", text3);
                }
                else if (text3.ToLower().Contains("kicks off"))
                {
                    collection.AppendFormat("<td style='text-align:left;color:yellow;text-shadow:1px 1px 0 black,-1px -1px 0 black,1px -1px 0 black,-1px 1px 0 black, 1px 1px 0 black,1px 1px 0 black,1px 1px 0 black,1px 1px 0 black;'><B>{0}</B></td>", text3);
                }
                else if (text3.ToLower().Contains("punts") ||
                    text3.ToLower().Contains("sacked") ||
                    text3.ToLower().Contains("intercepted the pass") ||
                    text3.ToLower().Contains("runs out of bounds") ||
                    text3.ToLower().Contains("ran out of bounds") ||
                    text3.ToLower().Contains("punting"))
                {
                    collection.AppendFormat("<td style='text-align:left;color:red;text-shadow:1px 1px 0 black,-1px -1px 0 black,1px -1px 0 black,-1px 1px 0 black, 1px 1px 0 black,1px 1px 0 black,1px 1px 0 black,1px 1px 0 black;'>{0}</td>", text3);
                }
                else if (text3.ToLower().Contains("field goal was") || text3.ToLower().Contains("field goal is"))
                {
                    collection.AppendFormat("<td style='text-align:left;color:#93FF93;text-shadow:1px 1px 0 black,-1px -1px 0 black,1px -1px 0 black,-1px 1px 0 black, 1px 1px 0 black,1px 1px 0 black,1px 1px 0 black,1px 1px 0 black;'><B>{0}</B></td>", text3);
                }
                else
                {
                    collection.AppendFormat("<td style='text-align:left;'>{0}</td>", text3);
                }
            }

            collection.Append("</tr>");
        }

        collection.Append("</table>");
        collection.Append(League.BuildReportHeader(HtmlFormat.Internal));

        playByPlayBrowser.DocumentText = collection.ToString();

        Application.DoEvents();
    }

    /// <summary>
    /// Parses the play's pipe-separated summary into the header label, the scores and the per-side
    /// clock labels. It also sets offenseSide, lineOfScrimmage and firstDownLine, which
    /// PlayAnimation and DrawFrame read afterwards.
    /// </summary>
    public void ShowPlayDetails(PlayData playData)
    {
        if (InvokeRequired)
        {
            this.BeginInvoke(new PlayDataAction(ShowPlayDetails), playData);
            return;
        }
        string playByPlayData = playData.PlayByPlayData;

        // An empty summary leaves every label and field from the previous play unchanged. A
        // non-empty one needs at least nine fields, because indexes 0 through 8 are read without a
        // length check.
        if (playByPlayData.Length > 0)
        {
            string[] values = playByPlayData.Split('|');

            string gameTime = string.Empty;
            int time;
            // Field 1 is passed to Game.Time as an integer. If it is not numeric, the time is
            // shown blank.
            if (int.TryParse(values[1], out time))
            {
                gameTime = Game.Time(time);
            }

            string yardsValue = string.Empty;
            int yardsInt;
            if (int.TryParse(values[8], out yardsInt))
            {
                yardsValue = this.FormatPlayLength(yardsInt);
            }

            // The header is built as: quarter (field 0), time, FormatStatus of side and spot
            // (fields 2 and 3), the formatted yard value (field 8) and the outcome (field 4).
            this.gameTimeLabel.Text = string.Format("Quarter: {0}    Time Remaining: {1}    {2} Spot: {3}    Outcome: {4}", values[0], gameTime, FormatStatus(values[2], values[3]), yardsValue, values[4]);

            this.homeScoreLabel.Text = values[5];
            this.awayScoreLabel.Text = values[6];
            // Field 5 is the home score, field 6 the away score, and field 7 the offense side.
            this.offenseSide = values[7];

            int firstDownInt;
            // Both lines are updated only when field 8 and field 9 both parse; otherwise the
            // previous play's lines stay in place.
            if (values.Length > 8 &&
                values[7].Length > 0 &&
                values[8] != null &&
                values[8].Length > 0 &&
                values[9] != null &&
                values[9].Length > 0 &&
                int.TryParse(values[8], out yardsInt) &&
                int.TryParse(values[9], out firstDownInt))
            {
                lineOfScrimmage = yardsInt;
                firstDownLine = firstDownInt;
            }

            // Fields 10 and 11 each hold two comma-separated values. The text before the comma
            // goes to the run-clock label and the text after it goes to the timeouts label. Fields
            // 10 and 11 feed the away and home labels respectively.
            if (values.Length >= 12 &&
                values[10].Length > 0 &&
                values[10] != null &&
                values[10].Length > 0 &&
                values[11] != null &&
                values[11].Length > 0)
            {
                string awayClockText = values[10];
                string homeClockText = values[11];

                awayRunClockLabel.Text = "HRC: " + awayClockText.Split(',')[0];
                awayTimeoutsLabel.Text = "HTO: " + awayClockText.Split(',')[1];

                homeRunClockLabel.Text = "HRC: " + homeClockText.Split(',')[0];
                homeTimeoutsLabel.Text = "HTO: " + homeClockText.Split(',')[1];
            }
        }
    }

    /// <summary>
    /// Maps a yard value to one of three fixed strings: empty for 0 or less, one string above 150,
    /// and the other string for 1 to 150.
    /// </summary>
    public string FormatPlayLength(int yards)
    {
        if (yards <= 0)
        {
            return string.Empty;
        }
        if (yards > 150)
        {
            return "40 Yard Dash";
        }
        return "High School 40";
    }

    /// <summary>
    /// Prefixes the spot with a side name. Side "0", "1" and "2" give "Away", "3" gives "Home", and
    /// any other side throws. For example, ("3", "45") gives "Home 45". An empty spot returns its
    /// fixed text before the side is checked.
    /// </summary>
    public string FormatStatus(string side, string spot)
    {
        if (spot.Length == 0)
        {
            return "Training Camp";
        }
        string str = spot;
        switch (side)
        {
            case "0":
                return "Away " + str;
            case "1":
                return "Away " + str;
            case "2":
                return "Away " + str;
            case "3":
                return "Home " + str;
            default:
                throw new System.Exception("Invalid Yards arg supplied for SpotText().");
        }
    }

    #endregion

    #region overriden methods

    /// <summary>
    /// Disposes the designer container, which owns the tooltip and the play-by-play browser, before
    /// the base form is disposed.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing &&
            components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);

        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Builds the layout: a black grid panel holding the scoreboard, the side labels and the
    /// 600×540 frame panel; a row of playback buttons above it; and the play-by-play browser below.
    /// It also wires the worker, button, track bar and form events.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(PlaybackForm));
        this.gridFramePanel = new Panel();
        this.speedTrackBar = new TrackBar();
        this.gameTimeLabel = new Label();
        this.homeTimeoutsLabel = new Label();
        this.homeRunClockLabel = new Label();
        this.awayTimeoutsLabel = new Label();
        this.awayRunClockLabel = new Label();
        this.homeStatsLabel = new Label();
        this.awayStatsLabel = new Label();
        this.homePlayCallLabel = new Label();
        this.homeFormationLabel = new Label();
        this.awayPlayCallLabel = new Label();
        this.awayFormationLabel = new Label();
        this.framePanel = new Panel();
        this.awayTeamLabel = new Label();
        this.homeTeamLabel = new Label();
        this.awayLogoPictureBox = new PictureBox();
        this.homeLogoPictureBox = new PictureBox();
        this.awayScoreLabel = new Label();
        this.homeScoreLabel = new Label();
        this.animationWorker = new System.ComponentModel.BackgroundWorker();
        this.pauseButton = new Button();
        this.nextButton = new Button();
        this.playButton = new Button();
        this.fastForwardButton = new Button();
        this.rewindButton = new Button();
        this.toolTip = new ToolTip(this.components);
        this.playByPlayBrowser = new NavigationBrowser(this.components);
        this.gridFramePanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.speedTrackBar)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.awayLogoPictureBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.homeLogoPictureBox)).BeginInit();
        this.SuspendLayout();

        this.gridFramePanel.BackColor = System.Drawing.Color.Black;
        this.gridFramePanel.Controls.Add(this.speedTrackBar);
        this.gridFramePanel.Controls.Add(this.gameTimeLabel);
        this.gridFramePanel.Controls.Add(this.homeTimeoutsLabel);
        this.gridFramePanel.Controls.Add(this.homeRunClockLabel);
        this.gridFramePanel.Controls.Add(this.awayTimeoutsLabel);
        this.gridFramePanel.Controls.Add(this.awayRunClockLabel);
        this.gridFramePanel.Controls.Add(this.homeStatsLabel);
        this.gridFramePanel.Controls.Add(this.awayStatsLabel);
        this.gridFramePanel.Controls.Add(this.homePlayCallLabel);
        this.gridFramePanel.Controls.Add(this.homeFormationLabel);
        this.gridFramePanel.Controls.Add(this.awayPlayCallLabel);
        this.gridFramePanel.Controls.Add(this.awayFormationLabel);
        this.gridFramePanel.Controls.Add(this.framePanel);
        this.gridFramePanel.Controls.Add(this.awayTeamLabel);
        this.gridFramePanel.Controls.Add(this.homeTeamLabel);
        this.gridFramePanel.Controls.Add(this.awayLogoPictureBox);
        this.gridFramePanel.Controls.Add(this.homeLogoPictureBox);
        this.gridFramePanel.Controls.Add(this.awayScoreLabel);
        this.gridFramePanel.Controls.Add(this.homeScoreLabel);
        this.gridFramePanel.Location = new System.Drawing.Point(0, 32);
        this.gridFramePanel.Name = "gbGridFrame";
        this.gridFramePanel.Size = new System.Drawing.Size(973, 582);
        this.gridFramePanel.TabIndex = 15;

        this.speedTrackBar.LargeChange = 25;
        this.speedTrackBar.Location = new System.Drawing.Point(797, 529);
        this.speedTrackBar.Maximum = 250;
        this.speedTrackBar.Minimum = 1;
        this.speedTrackBar.Name = "duw";
        this.speedTrackBar.RightToLeft = RightToLeft.Yes;
        this.speedTrackBar.RightToLeftLayout = true;
        this.speedTrackBar.Size = new System.Drawing.Size(166, 45);
        this.speedTrackBar.SmallChange = 10;
        this.speedTrackBar.TabIndex = 86;
        this.speedTrackBar.TickFrequency = 12;
        this.speedTrackBar.TickStyle = TickStyle.Both;
        this.speedTrackBar.Value = 125;
        this.speedTrackBar.Scroll += SpeedTrackBar_Scroll;

        this.gameTimeLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.gameTimeLabel.ForeColor = System.Drawing.Color.White;
        this.gameTimeLabel.Image = ImageResources.FormBackgroundImage();
        this.gameTimeLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.gameTimeLabel.Location = new System.Drawing.Point(185, 7);
        this.gameTimeLabel.Name = "lblGameTime";
        this.gameTimeLabel.Size = new System.Drawing.Size(603, 23);
        this.gameTimeLabel.TabIndex = 85;
        this.gameTimeLabel.Text = "Quarter:     Time Remaining:     Spot:     Outcome:";
        this.gameTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.homeTimeoutsLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.homeTimeoutsLabel.ForeColor = System.Drawing.Color.White;
        this.homeTimeoutsLabel.Location = new System.Drawing.Point(796, 187);
        this.homeTimeoutsLabel.Name = "lblHomeTimeouts";
        this.homeTimeoutsLabel.Size = new System.Drawing.Size(168, 22);
        this.homeTimeoutsLabel.TabIndex = 84;
        this.homeTimeoutsLabel.Text = "Timeouts";
        this.homeTimeoutsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.homeRunClockLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.homeRunClockLabel.ForeColor = System.Drawing.Color.White;
        this.homeRunClockLabel.Location = new System.Drawing.Point(796, 161);
        this.homeRunClockLabel.Name = "lblHomeRunClock";
        this.homeRunClockLabel.Size = new System.Drawing.Size(168, 22);
        this.homeRunClockLabel.TabIndex = 83;
        this.homeRunClockLabel.Text = "Run Clock";
        this.homeRunClockLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.awayTimeoutsLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.awayTimeoutsLabel.ForeColor = System.Drawing.Color.White;
        this.awayTimeoutsLabel.Location = new System.Drawing.Point(10, 187);
        this.awayTimeoutsLabel.Name = "lblAwayTimeouts";
        this.awayTimeoutsLabel.Size = new System.Drawing.Size(168, 22);
        this.awayTimeoutsLabel.TabIndex = 82;
        this.awayTimeoutsLabel.Text = "Timeouts";
        this.awayTimeoutsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.awayRunClockLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.awayRunClockLabel.ForeColor = System.Drawing.Color.White;
        this.awayRunClockLabel.Location = new System.Drawing.Point(10, 161);
        this.awayRunClockLabel.Name = "lblAwayRunClock";
        this.awayRunClockLabel.Size = new System.Drawing.Size(168, 22);
        this.awayRunClockLabel.TabIndex = 81;
        this.awayRunClockLabel.Text = "Run Clock";
        this.awayRunClockLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.homeStatsLabel.BorderStyle = BorderStyle.FixedSingle;
        this.homeStatsLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.homeStatsLabel.ForeColor = Color.White;
        this.homeStatsLabel.Location = new System.Drawing.Point(796, 221);
        this.homeStatsLabel.Name = "lblHomeStats";
        this.homeStatsLabel.Size = new System.Drawing.Size(168, 301);
        this.homeStatsLabel.TabIndex = 72;

        this.awayStatsLabel.BorderStyle = BorderStyle.FixedSingle;
        this.awayStatsLabel.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.awayStatsLabel.ForeColor = Color.White;
        this.awayStatsLabel.Location = new System.Drawing.Point(10, 221);
        this.awayStatsLabel.Name = "lblAwayStats";
        this.awayStatsLabel.Size = new System.Drawing.Size(168, 301);
        this.awayStatsLabel.TabIndex = 71;

        this.homePlayCallLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.homePlayCallLabel.ForeColor = System.Drawing.Color.White;
        this.homePlayCallLabel.Location = new System.Drawing.Point(796, 135);
        this.homePlayCallLabel.Name = "lblHomePlayCall";
        this.homePlayCallLabel.Size = new System.Drawing.Size(168, 22);
        this.homePlayCallLabel.TabIndex = 70;
        this.homePlayCallLabel.Text = "Play";
        this.homePlayCallLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.homeFormationLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.homeFormationLabel.ForeColor = System.Drawing.Color.White;
        this.homeFormationLabel.Location = new System.Drawing.Point(796, 109);
        this.homeFormationLabel.Name = "lblHomeFormation";
        this.homeFormationLabel.Size = new System.Drawing.Size(168, 22);
        this.homeFormationLabel.TabIndex = 69;
        this.homeFormationLabel.Text = "Unknown";
        this.homeFormationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.awayPlayCallLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.awayPlayCallLabel.ForeColor = System.Drawing.Color.White;
        this.awayPlayCallLabel.Location = new System.Drawing.Point(10, 135);
        this.awayPlayCallLabel.Name = "lblAwayPlayCall";
        this.awayPlayCallLabel.Size = new System.Drawing.Size(168, 22);
        this.awayPlayCallLabel.TabIndex = 68;
        this.awayPlayCallLabel.Text = "Play";
        this.awayPlayCallLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.awayFormationLabel.Font = new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.awayFormationLabel.ForeColor = System.Drawing.Color.White;
        this.awayFormationLabel.Location = new System.Drawing.Point(10, 109);
        this.awayFormationLabel.Name = "lblAwayFormation";
        this.awayFormationLabel.Size = new System.Drawing.Size(168, 22);
        this.awayFormationLabel.TabIndex = 67;
        this.awayFormationLabel.Text = "Unknown";
        this.awayFormationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        this.framePanel.BorderStyle = BorderStyle.FixedSingle;
        this.framePanel.Location = new System.Drawing.Point(188, 37);
        this.framePanel.Name = "pnlFrame";
        this.framePanel.Size = new System.Drawing.Size(600, 540);
        this.framePanel.TabIndex = 64;

        this.awayTeamLabel.Font = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.awayTeamLabel.ForeColor = System.Drawing.Color.White;
        this.awayTeamLabel.Image = (Image)componentResourceManager.GetObject("tb");
        this.awayTeamLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.awayTeamLabel.Location = new System.Drawing.Point(796, 79);
        this.awayTeamLabel.Name = "lblAwayTeamAbbr";
        this.awayTeamLabel.Size = new System.Drawing.Size(168, 22);
        this.awayTeamLabel.TabIndex = 59;
        this.awayTeamLabel.Text = "Off";
        this.awayTeamLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.homeTeamLabel.Font = new System.Drawing.Font("Arial", 9, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.homeTeamLabel.ForeColor = System.Drawing.Color.White;
        this.homeTeamLabel.Image = (Image)componentResourceManager.GetObject("ta");
        this.homeTeamLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.homeTeamLabel.Location = new System.Drawing.Point(10, 79);
        this.homeTeamLabel.Name = "lblHomeTeamAbbr";
        this.homeTeamLabel.Size = new System.Drawing.Size(168, 22);
        this.homeTeamLabel.TabIndex = 58;
        this.homeTeamLabel.Text = "Home";
        this.homeTeamLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

        this.awayLogoPictureBox.BackColor = System.Drawing.Color.White;
        this.awayLogoPictureBox.Location = new System.Drawing.Point(902, 7);
        this.awayLogoPictureBox.Name = "picAwayTshirt";
        this.awayLogoPictureBox.Size = new System.Drawing.Size(60, 60);
        this.awayLogoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
        this.awayLogoPictureBox.TabIndex = 57;
        this.awayLogoPictureBox.TabStop = false;

        this.homeLogoPictureBox.BackColor = System.Drawing.Color.White;
        this.homeLogoPictureBox.Location = new System.Drawing.Point(13, 7);
        this.homeLogoPictureBox.Name = "picHomeTshirt";
        this.homeLogoPictureBox.Size = new System.Drawing.Size(60, 60);
        this.homeLogoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
        this.homeLogoPictureBox.TabIndex = 56;
        this.homeLogoPictureBox.TabStop = false;

        this.awayScoreLabel.BorderStyle = BorderStyle.FixedSingle;
        this.awayScoreLabel.Font = new System.Drawing.Font("Arial", 36f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.awayScoreLabel.ForeColor = System.Drawing.Color.Yellow;
        this.awayScoreLabel.Location = new System.Drawing.Point(799, 7);
        this.awayScoreLabel.Name = "lblAway";
        this.awayScoreLabel.Size = new System.Drawing.Size(83, 60);
        this.awayScoreLabel.TabIndex = 2;
        this.awayScoreLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.awayScoreLabel.UseCompatibleTextRendering = true;

        this.homeScoreLabel.BorderStyle = BorderStyle.FixedSingle;
        this.homeScoreLabel.Font = new System.Drawing.Font("Arial", 36f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.homeScoreLabel.ForeColor = System.Drawing.Color.Yellow;
        this.homeScoreLabel.Location = new System.Drawing.Point(95, 7);
        this.homeScoreLabel.Name = "lblHome";
        this.homeScoreLabel.Size = new System.Drawing.Size(83, 60);
        this.homeScoreLabel.TabIndex = 1;
        this.homeScoreLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.homeScoreLabel.UseCompatibleTextRendering = true;

        this.animationWorker.WorkerSupportsCancellation = true;
        this.animationWorker.DoWork += AnimationWorker_DoWork;

        this.pauseButton.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.pauseButton.Image = ImageResources.ImageResource24();
        this.pauseButton.Location = new System.Drawing.Point(357, 3);
        this.pauseButton.Name = "btnPause";
        this.pauseButton.Size = new System.Drawing.Size(73, 23);
        this.pauseButton.TabIndex = 17;

        this.toolTip.SetToolTip(this.pauseButton, "Pause Animation");

        this.pauseButton.UseVisualStyleBackColor = true;
        this.pauseButton.Click += PauseButton_Click;

        this.nextButton.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.nextButton.Image = ImageResources.ImageResource08();
        this.nextButton.Location = new System.Drawing.Point(594, 3);
        this.nextButton.Name = "btnNext";
        this.nextButton.Size = new System.Drawing.Size(73, 23);
        this.nextButton.TabIndex = 16;

        this.toolTip.SetToolTip(this.nextButton, "Go To Next Play In Results");

        this.nextButton.UseVisualStyleBackColor = true;
        this.nextButton.Click += NextButton_Click;

        this.playButton.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.playButton.Image = ImageResources.ImageResource21();
        this.playButton.Location = new System.Drawing.Point(515, 3);
        this.playButton.Name = "btnPlay";
        this.playButton.Size = new System.Drawing.Size(73, 23);
        this.playButton.TabIndex = 11;

        this.toolTip.SetToolTip(this.playButton, "Play");

        this.playButton.UseVisualStyleBackColor = true;

        this.playButton.Click += PlayButton_Click;

        this.fastForwardButton.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.fastForwardButton.Image = ImageResources.ImageResource17();
        this.fastForwardButton.Location = new System.Drawing.Point(436, 3);
        this.fastForwardButton.Name = "btnFF";
        this.fastForwardButton.Size = new System.Drawing.Size(73, 23);
        this.fastForwardButton.TabIndex = 10;

        this.toolTip.SetToolTip(this.fastForwardButton, "Fast Forward");

        this.fastForwardButton.UseVisualStyleBackColor = true;

        this.fastForwardButton.Click += FastForwardButton_Click;

        this.rewindButton.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.rewindButton.Image = ImageResources.ImageResource23();
        this.rewindButton.Location = new System.Drawing.Point(278, 3);
        this.rewindButton.Name = "btnRewind";
        this.rewindButton.Size = new System.Drawing.Size(73, 23);
        this.rewindButton.TabIndex = 9;

        this.toolTip.SetToolTip(this.rewindButton, "Rewind");

        this.rewindButton.UseVisualStyleBackColor = true;

        this.rewindButton.Click += RewindButton_Click;

        this.playByPlayBrowser.SetPendingHtml(null);

        this.playByPlayBrowser.Location = new System.Drawing.Point(0, 620);
        this.playByPlayBrowser.MinimumSize = new System.Drawing.Size(20, 20);
        this.playByPlayBrowser.Name = "wbPlayByPlay";
        this.playByPlayBrowser.ScriptErrorsSuppressed = true;
        this.playByPlayBrowser.Size = new System.Drawing.Size(974, 102);
        this.playByPlayBrowser.TabIndex = 0;
        this.playByPlayBrowser.WebBrowserShortcutsEnabled = false;

        this.playByPlayBrowser.DocumentCompleted += PlayByPlayBrowser_DocumentCompleted;

        this.AutoScaleMode = AutoScaleMode.None;
        this.AutoScroll = true;
        this.BackColor = Color.Black;
        this.ClientSize = new System.Drawing.Size(974, 722);
        this.Controls.Add(this.pauseButton);
        this.Controls.Add(this.nextButton);
        this.Controls.Add(this.playButton);
        this.Controls.Add(this.fastForwardButton);
        this.Controls.Add(this.rewindButton);
        this.Controls.Add(this.playByPlayBrowser);
        this.Controls.Add(this.gridFramePanel);
        this.Font = new Font("Arial", 8.25f);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmAnimation";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Pro Football Simulator Play Animation";
        this.FormClosing += PlaybackForm_FormClosing;
        this.Load += PlaybackForm_Load;
        this.gridFramePanel.ResumeLayout(false);
        this.gridFramePanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.speedTrackBar)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.awayLogoPictureBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.homeLogoPictureBox)).EndInit();
        this.ResumeLayout(false);

    }

    /// <summary>
    /// Restarts from the first play. The cancel flag set here is what the older run's loop checks;
    /// the new DoWork also bumps the run counter.
    /// </summary>
    private void RewindButton_Click(object sender, EventArgs e)
    {
        this.animationWorker.CancelAsync();
        this.currentPlayIndex = 0;
        this.animationWorker.RunWorkerAsync();
    }

    /// <summary>
    /// Only cancels. The running animation stops at its next check and the index stays where it
    /// was.
    /// </summary>
    private void FastForwardButton_Click(object sender, EventArgs e)
    {
        this.animationWorker.CancelAsync();
    }

    /// <summary>
    /// Starts a run from the current index, playing it and every play after it.
    /// </summary>
    private void PlayButton_Click(object sender, EventArgs e)
    {
        this.animationWorker.RunWorkerAsync();
    }

    /// <summary>
    /// With no plays, the form shows a message and closes during Load. Otherwise the delays are set
    /// and the score labels switch to the embedded font.
    /// </summary>
    private void PlaybackForm_Load(object sender, EventArgs e)
    {
        this.Text = title;

        if (plays.Count == 0)
        {
            MessageBox.Show("There weren't any games last week to view play animation. Please check the Weekly Results for plays.");
            Close();
            return;
        }

        this.ResetSpeed();
        // LoadFont returns null when the resource is missing or yields no font family, and both
        // score labels are then given that null.
        var font = LoadFont(36f);
        this.awayScoreLabel.Font = font;
        this.homeScoreLabel.Font = font;
    }

    /// <summary>
    /// Defaults: 2000 ms between plays and 125 ms between frames. The 125 matches the track bar's
    /// initial value.
    /// </summary>
    private void ResetSpeed()
    {
        this.playDelay = 2000;
        this.frameDelay = 125;
    }

    /// <summary>
    /// Runs on the worker thread. The increment happens before PlayAnimation reads the counter on
    /// the UI thread, so the new run sees the new value and every older loop sees a mismatch.
    /// </summary>
    private void AnimationWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        Interlocked.Increment(ref this.animationRun);
        this.PlayAnimation(false);
    }

    /// <summary>
    /// Loads the embedded font resource the first time any instance asks for it, keeps it in the
    /// static collection, and returns a new Font of the requested size from the first family.
    /// </summary>
    public Font LoadFont(float size)
    {
        Font result = null;

        if (privateFonts == null)
        {
            var fontFileResource = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("PFS.ARIALN.TTF");

            if (fontFileResource != null)
            {
                byte[] fontData = new byte[fontFileResource.Length];

                fontFileResource.Read(fontData, 0, fontData.Length);

                uint cFonts;
                AddFontMemResourceEx(fontData, fontData.Length, IntPtr.Zero, out cFonts);

                // AddMemoryFont is given a temporary unmanaged copy of the bytes, which is freed
                // right after the call.
                IntPtr fontMemPtr = Marshal.AllocCoTaskMem(fontData.Length);

                Marshal.Copy(fontData, 0, fontMemPtr, fontData.Length);

                privateFonts = new PrivateFontCollection();
                privateFonts.AddMemoryFont(fontMemPtr, fontData.Length);
                Marshal.FreeCoTaskMem(fontMemPtr);
            }
        }

        // When the resource stream is null, privateFonts stays null, so later calls try the
        // resource again.
        if (privateFonts != null && privateFonts.Families.Length > 0)
        {
            result = new Font(privateFonts.Families[0], size);
        }

        return result;
    }

    /// <summary>
    /// Scrolls the browser to the bottom after each rebuild so that the latest play-by-play line is
    /// visible. Any exception from the document model is swallowed.
    /// </summary>
    private void PlayByPlayBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
        try
        {
            if (this.playByPlayBrowser.Document != null)
            {
                if (this.playByPlayBrowser.Document.Window != null)
                {
                    if (this.playByPlayBrowser.Document.Body != null)
                    {
                        playByPlayBrowser.Document.Window.ScrollTo(0, this.playByPlayBrowser.Document.Body.ScrollRectangle.Height);
                    }
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Stops the current run, steps the index back one play (clamped to the range 0 to plays.Count)
    /// and starts a new run from there.
    /// </summary>
    private void PauseButton_Click(object sender, EventArgs e)
    {
        this.animationWorker.CancelAsync();

        this.currentPlayIndex--;
        currentPlayIndex = Math.Max(0, Math.Min(plays.Count, currentPlayIndex));

        this.animationWorker.RunWorkerAsync();
    }

    /// <summary>
    /// Skips ahead one play, clamped at plays.Count, where the new run finds nothing to play.
    /// </summary>
    private void NextButton_Click(object sender, EventArgs e)
    {
        this.animationWorker.CancelAsync();

        this.currentPlayIndex++;
        currentPlayIndex = Math.Max(0, Math.Min(plays.Count, currentPlayIndex));

        this.animationWorker.RunWorkerAsync();
    }

    /// <summary>
    /// Sets the cancel flag so that a loop still running inside DoEvents returns at its next check
    /// instead of drawing on a closing form.
    /// </summary>
    private void PlaybackForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        this.animationWorker.CancelAsync();
    }

    /// <summary>
    /// Example: a track bar value of 125 gives 125 ms per frame and 1875 ms between plays. Across
    /// the bar's range of 1–250, the gap between plays runs from 15 to 3750 ms.
    /// </summary>
    private void SpeedTrackBar_Scroll(object sender, EventArgs e)
    {
        this.frameDelay = speedTrackBar.Value;
        this.playDelay = frameDelay * 15;
    }

    #endregion
}
