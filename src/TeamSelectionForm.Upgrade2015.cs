/*
 * Lets the user pick the single team they will control from a list of the league's teams sorted by
 * mascot. Choosing OK gives that team back to user control and saves the league.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PFS;

public sealed class TeamSelectionForm : DraggableForm
{

    private Container components;

    #region GenControls

    private Label TeamLabel;
    private ComboBox TeamComboBox;
    private Button OKButton;

    #endregion

    public TeamSelectionForm()
    {
        InitializeComponent();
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
        OKButton = new Button();
        TeamLabel = new Label();
        TeamComboBox = new ComboBox();
        SuspendLayout();
        OKButton.DialogResult = DialogResult.OK;
        OKButton.FlatStyle = FlatStyle.System;
        OKButton.Font = new Font(StringTable.efe(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        OKButton.Location = new Point(118, 80);
        OKButton.Name = StringTable.efe(805506968);
        OKButton.Size = new Size(120, 23);
        OKButton.TabIndex = 5;
        OKButton.Text = StringTable.efe(805480064);
        OKButton.UseVisualStyleBackColor = false;
        OKButton.Click += OKButton_Click;
        TeamLabel.BackColor = Color.Transparent;
        TeamLabel.Font = new Font(StringTable.efe(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        TeamLabel.ForeColor = Color.White;
        TeamLabel.Location = new Point(13, 37);
        TeamLabel.Name = StringTable.efe(805503004);
        TeamLabel.Size = new Size(68, 21);
        TeamLabel.TabIndex = 0;
        TeamLabel.Text = StringTable.efe(805480178);
        TeamLabel.TextAlign = ContentAlignment.MiddleLeft;
        TeamComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        TeamComboBox.AutoCompleteMode = AutoCompleteMode.Suggest;
        TeamComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
        TeamComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        TeamComboBox.Font = new Font(StringTable.efe(805504744), 8.25f);
        TeamComboBox.FormattingEnabled = true;
        TeamComboBox.Location = new Point(87, 35);
        TeamComboBox.Name = StringTable.efe(805480174);
        TeamComboBox.Size = new Size(258, 25);
        TeamComboBox.TabIndex = 26;
        AcceptButton = OKButton;
        BackColor = SystemColors.Control;
        BackgroundImage = ImageResources.FormBackgroundImage();
        BackgroundImageLayout = ImageLayout.Center;
        ClientSize = new Size(358, 139);
        ControlBox = false;
        Controls.Add(TeamComboBox);
        Controls.Add(OKButton);
        Controls.Add(TeamLabel);
        Font = new Font(StringTable.efe(805504744), 8.25f);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.efe(805480158);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.efe(805480135);
        Load += TeamSelectionForm_Load;
        ResumeLayout(false);
    }

    /// <summary>
    /// Every team in the current league is first set to computer run and logged out. Then only the
    /// selected team goes back to user control, and Save is called on the league.
    /// </summary>
    private void OKButton_Click(object sender, EventArgs e)
    {
        // Without a selection, only a message box is shown and no team is changed.
        if (TeamComboBox.SelectedItem == null)
        {
            MessageBox.Show(StringTable.efe(805479979));
        }
        else
        {
            foreach (var team in SessionState.CurrentLeague.GetTeams())
            {
                team.CPURun = true;
                team.LoggedIn = false;
            }

            // The cast works because the combo box is bound to Team objects, not strings.
            var selectTeam = (Team)TeamComboBox.SelectedItem;
            selectTeam.CPURun = false;
            SessionState.CurrentLeague.Save();
        }
    }

    /// <summary>
    /// DisplayMember and ValueMember are set before DataSource so that binding uses them at once.
    /// The first sorted team is then selected by default.
    /// </summary>
    private void TeamSelectionForm_Load(object sender, EventArgs e)
    {
        TeamComboBox.DisplayMember = StringTable.efe(805506828);
        TeamComboBox.ValueMember = StringTable.efe(805506904);
        TeamComboBox.DataSource = SessionState.CurrentLeague.GetTeamsSorted(StringTable.efe(805506828));
        TeamComboBox.SelectedItem = TeamComboBox.Items[0];
    }
}
