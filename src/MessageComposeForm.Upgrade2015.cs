/*
 * Builds a message from the sending team to one or more other teams. Either constructor fills the
 * checked list with team mascots. When Send is clicked, each checked mascot is matched back to a
 * Team in the current league, and one PFS.Message is created for each match. In an online league
 * the message is queued on the sender's OutboundMessages; otherwise it is added straight to the
 * recipient's Messages.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

public sealed class MessageComposeForm : DraggableForm
{

    private Team selectedTeam;

    private Container components;

    #region GenControls

    private Button SendButton;
    private Button CancelMessageButton;
    private Panel Panel1;
    private TextBox BodyTextBox;
    private Label TeamsLabel;
    private Label SubjectLabel;
    private Label BodyLabel;
    private TextBox SubjectTextBox;
    private CheckedListBox TeamsCheckedListBox;
    private Label MessageTitleLabel;

    #endregion

    /// <summary>
    /// Lists every team except the sender, sorted by mascot, with none checked, so the user picks
    /// the recipients.
    /// </summary>
    public MessageComposeForm(Team team)
    {
        InitializeComponent();

        selectedTeam = team;

        var AllTeams = SessionState.CurrentLeague.GetTeams();
        foreach (var eteam in AllTeams.OrderBy(srt => srt.Mascot))
        {
            if (eteam.TeamID != team.TeamID)
            {
                TeamsCheckedListBox.Items.Add(eteam.Mascot);
            }
        }
    }

    /// <summary>
    /// Lists only the team whose TeamID equals channelId, already checked. The sender is not
    /// filtered out here, so if channelId is the sender's own ID the sender is the recipient.
    /// </summary>
    public MessageComposeForm(Team team, int channelId)
    {
        InitializeComponent();

        selectedTeam = team;

        var AllTeams = SessionState.CurrentLeague.GetTeams();
        foreach (var eteam in AllTeams.OrderBy(srt => srt.Mascot))
        {
            if (eteam.TeamID == channelId)
            {
                TeamsCheckedListBox.Items.Add(eteam.Mascot, CheckState.Checked);
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
        GC.SuppressFinalize(this);
    }

    private void InitializeComponent()
    {
        SendButton = new Button();
        CancelMessageButton = new Button();
        Panel1 = new Panel();
        SubjectTextBox = new TextBox();
        SubjectLabel = new Label();
        BodyLabel = new Label();
        BodyTextBox = new TextBox();
        TeamsCheckedListBox = new CheckedListBox();
        TeamsLabel = new Label();
        MessageTitleLabel = new Label();
        Panel1.SuspendLayout();
        SuspendLayout();
        SendButton.FlatStyle = FlatStyle.System;
        SendButton.Font = new Font(StringTable.efe(805504744), 8.25f);
        SendButton.Location = new Point(648, 40);
        SendButton.Name = StringTable.efe(805506733);
        SendButton.Size = new Size(75, 24);
        SendButton.TabIndex = 1;
        SendButton.Text = StringTable.efe(805510245);
        SendButton.UseVisualStyleBackColor = false;
        SendButton.Click += SendButton_Click;
        CancelMessageButton.DialogResult = DialogResult.Cancel;
        CancelMessageButton.FlatStyle = FlatStyle.System;
        CancelMessageButton.Font = new Font(StringTable.efe(805504744), 8.25f);
        CancelMessageButton.Location = new Point(648, 8);
        CancelMessageButton.Name = StringTable.efe(805535041);
        CancelMessageButton.Size = new Size(75, 24);
        CancelMessageButton.TabIndex = 2;
        CancelMessageButton.Text = StringTable.efe(805510403);
        CancelMessageButton.UseVisualStyleBackColor = false;
        CancelMessageButton.Click += CancelMessageButton_Click;
        Panel1.BackColor = Color.Transparent;
        Panel1.Controls.Add(SubjectTextBox);
        Panel1.Controls.Add(SubjectLabel);
        Panel1.Controls.Add(BodyLabel);
        Panel1.Controls.Add(BodyTextBox);
        Panel1.Controls.Add(TeamsCheckedListBox);
        Panel1.Controls.Add(TeamsLabel);
        Panel1.Controls.Add(MessageTitleLabel);
        Panel1.Location = new Point(8, 8);
        Panel1.Name = StringTable.efe(805527323);
        Panel1.Size = new Size(632, 336);
        Panel1.TabIndex = 0;
        SubjectTextBox.Font = new Font(StringTable.efe(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        SubjectTextBox.Location = new Point(84, 139);
        SubjectTextBox.Name = StringTable.efe(805479938);
        SubjectTextBox.ScrollBars = ScrollBars.Both;
        SubjectTextBox.Size = new Size(540, 24);
        SubjectTextBox.TabIndex = 1;
        SubjectLabel.ForeColor = Color.White;
        SubjectLabel.Location = new Point(8, 144);
        SubjectLabel.Name = StringTable.efe(805509790);
        SubjectLabel.Size = new Size(70, 24);
        SubjectLabel.TabIndex = 5;
        SubjectLabel.Text = StringTable.efe(805480053);
        SubjectLabel.TextAlign = ContentAlignment.MiddleLeft;
        BodyLabel.ForeColor = Color.White;
        BodyLabel.Location = new Point(8, 176);
        BodyLabel.Name = StringTable.efe(805509795);
        BodyLabel.Size = new Size(70, 24);
        BodyLabel.TabIndex = 6;
        BodyLabel.Text = StringTable.efe(805480034);
        BodyLabel.TextAlign = ContentAlignment.MiddleLeft;
        BodyTextBox.AcceptsReturn = true;
        BodyTextBox.AcceptsTab = true;
        BodyTextBox.Font = new Font(StringTable.efe(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        BodyTextBox.Location = new Point(84, 168);
        BodyTextBox.MaxLength = 250;
        BodyTextBox.Multiline = true;
        BodyTextBox.Name = StringTable.efe(805480019);
        BodyTextBox.ScrollBars = ScrollBars.Both;
        BodyTextBox.Size = new Size(540, 163);
        BodyTextBox.TabIndex = 2;
        TeamsCheckedListBox.CheckOnClick = true;
        TeamsCheckedListBox.Font = new Font(StringTable.efe(805504744), 6.75f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        TeamsCheckedListBox.Location = new Point(84, 32);
        TeamsCheckedListBox.MultiColumn = true;
        TeamsCheckedListBox.Name = StringTable.efe(805480002);
        TeamsCheckedListBox.Size = new Size(540, 100);
        TeamsCheckedListBox.TabIndex = 0;
        TeamsCheckedListBox.ThreeDCheckBoxes = true;
        TeamsLabel.ForeColor = Color.White;
        TeamsLabel.Location = new Point(8, 32);
        TeamsLabel.Name = StringTable.efe(805503004);
        TeamsLabel.Size = new Size(70, 24);
        TeamsLabel.TabIndex = 4;
        TeamsLabel.Text = StringTable.efe(805478836);
        TeamsLabel.TextAlign = ContentAlignment.MiddleLeft;
        MessageTitleLabel.BackColor = Color.White;
        MessageTitleLabel.BorderStyle = BorderStyle.FixedSingle;
        MessageTitleLabel.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        MessageTitleLabel.ForeColor = Color.Black;
        MessageTitleLabel.Location = new Point(8, 8);
        MessageTitleLabel.Name = StringTable.efe(805518824);
        MessageTitleLabel.Size = new Size(616, 16);
        MessageTitleLabel.TabIndex = 3;
        MessageTitleLabel.Text = StringTable.efe(805533988);
        BackColor = SystemColors.Control;
        BackgroundImage = ImageResources.FormBackgroundImage();
        BackgroundImageLayout = ImageLayout.Center;
        ClientSize = new Size(730, 355);
        ControlBox = false;
        Controls.Add(CancelMessageButton);
        Controls.Add(SendButton);
        Controls.Add(Panel1);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.efe(805478830);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.efe(805533988);
        Panel1.ResumeLayout(false);
        Panel1.PerformLayout();
        ResumeLayout(false);
    }

    private void SendButton_Click(object sender, EventArgs e)
    {
        // A send needs at least one checked team and a non-empty body; otherwise the click does
        // nothing and the form stays open. The subject may be empty.
        if (TeamsCheckedListBox.CheckedItems.Count > 0 && BodyTextBox.Text.Length > 0)
        {
            PFS.Message message;
            foreach (string checkedTeam in TeamsCheckedListBox.CheckedItems)
            {
                // The list holds mascot strings rather than Team objects, so recipients are found
                // by comparing mascots. Every team sharing a checked mascot gets its own copy.
                foreach (Team team in SessionState.CurrentLeague.GetTeams())
                {
                    if (team.Mascot == checkedTeam)
                    {
                        message = new PFS.Message();
                        message.From = selectedTeam.Mascot;
                        message.Type = Enums.MessageType.EMail;
                        message.FromTeamID = selectedTeam.TeamID;
                        message.TeamID = team.TeamID;
                        message.Text = BodyTextBox.Text.ToString().Replace(StringTable.efe(805478814), StringTable.efe(805478806)).Replace(StringTable.efe(805541677), StringTable.efe(805440586));
                        message.Subject = SubjectTextBox.Text;
                        // Online leagues route the message through the sender's outbound queue.
                        // Other leagues deliver it directly into the recipient's inbox.
                        if(SessionState.CurrentLeague.GetLeagueType() == Enums.LeagueType.Online)
                        {
                            selectedTeam.OutboundMessages.Add(message);
                        }
                        else
                        {
                            team.Messages.Add(message);
                        }
                    }
                }
            }

            // The form closes only after every checked recipient has been handled.
            Close();
        }
    }

    private void CancelMessageButton_Click(object sender, EventArgs e)
    {
        Close();
    }
}
