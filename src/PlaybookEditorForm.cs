/*
 * Edits a team's own playbooks in place: the user creates an empty playbook with a unique name and
 * a type, adds deep copies of plays from the session's default playbooks of the same type with a
 * chosen frequency, removes plays, or deletes the playbook. Every handler finds the working
 * playbook by matching the name selected in available_playbooks against _team.Playbooks, changes
 * it, then calls RefreshAvailableFormations to rebind both play lists. Deleting a playbook also
 * drops the team's playcalling preferences that name it. Closing is cancelled while any team
 * playbook reports IsValid false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PFS;

public sealed class PlaybookEditorForm : DraggableForm
{
    /// <summary>
    /// Changes made in this form go straight into this team's lists, with no copy to roll back to.
    /// </summary>
    private readonly Team _team;
    private System.ComponentModel.IContainer components;
    private NumericUpDown frequency;
    private ComboBox available_playbooks;
    private Label player;
    private Button button1;
    private TextBox textBox1;
    private Label label3;
    private ComboBox comboBox1;
    private Panel panel1;
    private Label label6;
    private Button button5;
    private Label label7;
    private ListBox selected_plays;
    private Button button2;
    private Label name;
    private ComboBox available_plays;
    private Button button4;
    private Label label5;
    private Label label4;

    public PlaybookEditorForm(Team team)
    {
        InitializeComponent();
        _team = team;
    }

    /// <summary>
    /// Clearing the items also clears the selection, so both play lists are disabled until a
    /// playbook is picked again.
    /// </summary>
    private void RefreshAvailablePlaybooks()
    {
        available_playbooks.Items.Clear();

        foreach (Playbook playbook in _team.Playbooks.OrderBy(x => x.Name))
        {
            available_playbooks.Items.Add(playbook.Name);
        }

        selected_plays.Enabled = false;
        available_plays.Enabled = false;
    }

    /// <summary>
    /// The name is trimmed and compared exactly, with case, against default and team playbooks
    /// alike. Default playbooks are loaded first if the session has none, so the check covers them
    /// too. Selecting the new name at the end raises SelectedIndexChanged, which opens the new
    /// playbook in the editor.
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
        if (textBox1.Text.Trim().Length == 0)
        {
            MessageBox.Show(StringTable.efe(805524013));
            return;
        }
        if (comboBox1.SelectedItem == null)
        {
            MessageBox.Show(StringTable.efe(805523980));
            return;
        }
        if (SessionState.Playbooks.Count == 0)
        {
            GameDataUtilities.LoadPlaybooks();
        }
        List<Playbook> combined = SessionState.Playbooks.Concat(_team.Playbooks).ToList();
        if (combined.Exists(x => x.Name == textBox1.Text.Trim()))
        {
            MessageBox.Show(StringTable.efe(805524079));
            return;
        }
        Playbook playbook = new Playbook { Name = textBox1.Text.Trim(), Type = comboBox1.SelectedItem.ToString() };
        _team.Playbooks.Add(playbook);
        RefreshAvailablePlaybooks();
        available_playbooks.SelectedItem = textBox1.Text.Trim();
    }

    /// <summary>
    /// The designer sets the frequency minimum to 1, and the league sets the maximum here.
    /// </summary>
    private void Playbooks_Load(object sender, EventArgs e)
    {
        RefreshAvailablePlaybooks();
        frequency.Maximum = SessionState.CurrentLeague.GetPlaybookWeightMaximum();
        label6.Text = string.Format(StringTable.efe(805526958), SessionState.CurrentLeague.GetPlaybookRunMinimum(), SessionState.CurrentLeague.GetPlaybookPassMinimum());
    }

    /// <summary>
    /// Offers each default play of the same type once, and only if the working playbook has no play
    /// with the same NameAndFormation.
    /// </summary>
    private void RefreshAvailablePlays()
    {
        Playbook selectedPlaybook = _team.Playbooks.FirstOrDefault(x => x.Name == available_playbooks.SelectedItem.ToString());

        if (selectedPlaybook == null)
            return;

        // Candidate plays come from the default playbooks of the team playbook's type (offense or
        // defense); a team playbook's name never matches a default one (button1 refuses that).
        var playbooks = SessionState.Playbooks.Where(x => x.Type == selectedPlaybook.Type).ToList();

        List<Play> plays = new List<Play>();

        foreach (Playbook playbook in playbooks)
        {
            foreach (Play play in playbook.Plays)
            {
                // For example, if two default playbooks share a play with one NameAndFormation,
                // only the first one met is listed; if the team playbook already holds it, it is
                // not listed at all.
                if (!selectedPlaybook.Plays.Exists(y => y.NameAndFormation == play.NameAndFormation) && !plays.Exists(z => z.NameAndFormation == play.NameAndFormation))
                    plays.Add(play);
            }
        }
        available_plays.DisplayMember = StringTable.efe(805526982);
        // A new sorted list is bound each time, replacing whatever the combo box showed before.
        available_plays.DataSource = plays.OrderBy(x => x.NameAndFormation).ToList();
    }

    private void available_playbooks_SelectedIndexChanged(object sender, EventArgs e)
    {
        RefreshAvailableFormations();
    }

    /// <summary>
    /// selected_plays is bound to the playbook's own Plays list, not a copy. The CurrencyManager
    /// refresh makes the list box re-read that list, so plays added or removed since the last bind
    /// appear.
    /// </summary>
    private void RefreshAvailableFormations()
    {
        if (available_playbooks.SelectedItem != null)
        {
            Playbook playbook = _team.Playbooks.FirstOrDefault(x => x.Name == available_playbooks.SelectedItem.ToString());

            if (playbook == null)
                return;

            selected_plays.DataSource = playbook.Plays;
            ((CurrencyManager)selected_plays.BindingContext[selected_plays.DataSource]).Refresh();

            selected_plays.Enabled = true;
            available_plays.Enabled = true;
            name.Text = playbook.Name;
        }
        RefreshAvailablePlays();
    }

    /// <summary>
    /// Matches by DisplayValue, not by reference. The scan runs backward and stops at the first
    /// hit, so if several plays share a DisplayValue only the last of them is removed.
    /// </summary>
    private void button2_Click(object sender, EventArgs e)
    {
        if (selected_plays.SelectedItem == null)
        {
            MessageBox.Show(StringTable.efe(805526831));
            return;
        }

        if (available_playbooks.SelectedItem == null)
            return;

        Playbook playbook = _team.Playbooks.FirstOrDefault(x => x.Name == available_playbooks.SelectedItem.ToString());

        if (playbook == null)
            return;

        Play play = (Play)selected_plays.SelectedItem;

        for (int index = playbook.Plays.Count - 1; index >= 0; index--)
        {
            Play check = playbook.Plays[index];
            if (check.DisplayValue == play.DisplayValue)
            {
                playbook.Plays.Remove(check);
                break;
            }
        }
        RefreshAvailableFormations();
    }

    /// <summary>
    /// Runs from button4's Click event. A play whose NameAndFormation is already in the playbook is
    /// refused with a message. The zero check never fires from the spinner, whose minimum is 1.
    /// </summary>
    private void button3_Click(object sender, EventArgs e)
    {
        Playbook playbook;

        if (available_plays.SelectedItem == null)
            return;

        if (frequency.Value == 0M)
            return;

        if (available_playbooks.SelectedItem == null)
            return;

        playbook = _team.Playbooks.FirstOrDefault(x => x.Name == available_playbooks.SelectedItem.ToString());

        if (playbook == null)
            return;

        var selected_play = (Play)available_plays.SelectedItem;

        if (playbook.Plays.Exists(x => x.NameAndFormation == selected_play.NameAndFormation))
        {
            MessageBox.Show(StringTable.efe(805526791));
            return;
        }

        // Frequency is set on the clone, so the default playbook's shared play keeps its own
        // value.
        var play = GameDataUtilities.DeepClone(selected_play);

        play.Frequency = Convert.ToInt32(frequency.Value);
        playbook.AddPlay(play);

        RefreshAvailableFormations();
    }

    /// <summary>
    /// After the user confirms, every offensive and defensive preference whose Playbook equals this
    /// name is removed before the playbook itself, so no preference names a playbook that is gone.
    /// The loops run from the end so that Remove does not shift entries not yet checked.
    /// </summary>
    private void button5_Click(object sender, EventArgs e)
    {
        if (available_playbooks.SelectedItem == null)
        {
            return;
        }
        Playbook playbook = _team.Playbooks.FirstOrDefault(x => x.Name == available_playbooks.SelectedItem.ToString());
        if (playbook == null)
        {
            return;
        }
        if (MessageBox.Show(StringTable.efe(805526870), StringTable.efe(805507440), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
        {
            for (int index = _team.OffensivePlaycallingPreferences.Count - 1; index >= 0; index--)
            {
                PlayCallingPreference pref = _team.OffensivePlaycallingPreferences[index];

                if (pref.Playbook == playbook.Name)
                    _team.OffensivePlaycallingPreferences.Remove(pref);
            }
            for (int index = _team.DefensivePlaycallingPreferences.Count -1; index >= 0; index--)
            {
                var pref = _team.DefensivePlaycallingPreferences[index];

                if (pref.Playbook == playbook.Name)
                    _team.DefensivePlaycallingPreferences.Remove(pref);
            }
            _team.Playbooks.Remove(playbook);
            RefreshAvailablePlaybooks();
        }
    }

    /// <summary>
    /// Only the first invalid playbook is reported. Its Type is compared with the two strings
    /// offered in comboBox1, and only the first type's message includes the league's run and pass
    /// minimums. The close is cancelled in either case, so the user must fix or delete the playbook
    /// before leaving.
    /// </summary>
    private void Playbooks_FormClosing(object sender, FormClosingEventArgs e)
    {
        Playbook invalid = _team.Playbooks.FirstOrDefault(x => !x.IsValid);

        if (invalid != null)
        {
            if (invalid.Type == StringTable.efe(805526682))
            {
                MessageBox.Show(string.Format(StringTable.efe(805526664), invalid.Name, SessionState.CurrentLeague.GetPlaybookRunMinimum(), SessionState.CurrentLeague.GetPlaybookPassMinimum()));
            }
            if (invalid.Type == StringTable.efe(805521609))
            {
                MessageBox.Show(string.Format(StringTable.efe(805526578), invalid.Name));
            }
            e.Cancel = true;
        }
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. button4 is wired to button3_Click, and the form's Load and FormClosing
    /// events are hooked at the end.
    /// </summary>
    private void InitializeComponent()
    {
        this.frequency = new NumericUpDown();
        this.available_playbooks = new ComboBox();
        this.player = new Label();
        this.button1 = new Button();
        this.textBox1 = new TextBox();
        this.label3 = new Label();
        this.comboBox1 = new ComboBox();
        this.panel1 = new Panel();
        this.label7 = new Label();
        this.button5 = new Button();
        this.label4 = new Label();
        this.label6 = new Label();
        this.available_plays = new ComboBox();
        this.button4 = new Button();
        this.selected_plays = new ListBox();
        this.name = new Label();
        this.button2 = new Button();
        this.label5 = new Label();
        ((System.ComponentModel.ISupportInitialize)(this.frequency)).BeginInit();
        this.panel1.SuspendLayout();
        this.SuspendLayout();
        // 
        // frequency
        // 
        this.frequency.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        this.frequency.Location = new System.Drawing.Point(628, 150);
        this.frequency.Margin = new Padding(4);
        this.frequency.Minimum = 1M;
        this.frequency.Name = StringTable.efe(805526644);
        this.frequency.Size = new System.Drawing.Size(64, 24);
        this.frequency.TabIndex = 22;
        this.frequency.Value = 1M;
        // 
        // available_playbooks
        // 
        this.available_playbooks.DropDownStyle = ComboBoxStyle.DropDownList;
        this.available_playbooks.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        this.available_playbooks.FormattingEnabled = true;
        this.available_playbooks.Location = new System.Drawing.Point(243, 7);
        this.available_playbooks.Margin = new Padding(4);
        this.available_playbooks.Name = StringTable.efe(805526626);
        this.available_playbooks.Size = new System.Drawing.Size(205, 25);
        this.available_playbooks.TabIndex = 21;
        this.available_playbooks.SelectedIndexChanged += new EventHandler(this.available_playbooks_SelectedIndexChanged);
        // 
        // player
        // 
        this.player.AutoSize = true;
        this.player.BackColor = System.Drawing.Color.Transparent;
        this.player.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        this.player.ForeColor = System.Drawing.Color.White;
        this.player.Location = new System.Drawing.Point(17, 11);
        this.player.Margin = new Padding(4, 0, 4, 0);
        this.player.Name = StringTable.efe(805526605);
        this.player.Size = new System.Drawing.Size(198, 17);
        this.player.TabIndex = 23;
        this.player.Text = StringTable.efe(805527476);
        // 
        // button1
        // 
        this.button1.BackColor = System.Drawing.SystemColors.Control;
        this.button1.FlatStyle = FlatStyle.System;
        this.button1.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        this.button1.Location = new System.Drawing.Point(607, 73);
        this.button1.Margin = new Padding(4);
        this.button1.Name = StringTable.efe(805527444);
        this.button1.Size = new System.Drawing.Size(212, 26);
        this.button1.TabIndex = 24;
        this.button1.Text = StringTable.efe(805527545);
        this.button1.UseVisualStyleBackColor = false;
        this.button1.Click += new EventHandler(this.button1_Click);
        // 
        // textBox1
        // 
        this.textBox1.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        this.textBox1.Location = new System.Drawing.Point(736, 7);
        this.textBox1.Margin = new Padding(4);
        this.textBox1.Name = StringTable.efe(805527523);
        this.textBox1.Size = new System.Drawing.Size(171, 24);
        this.textBox1.TabIndex = 25;
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.BackColor = System.Drawing.Color.Transparent;
        this.label3.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        this.label3.ForeColor = System.Drawing.Color.White;
        this.label3.Location = new System.Drawing.Point(505, 11);
        this.label3.Margin = new Padding(4, 0, 4, 0);
        this.label3.Name = StringTable.efe(805503004);
        this.label3.Size = new System.Drawing.Size(154, 17);
        this.label3.TabIndex = 26;
        this.label3.Text = StringTable.efe(805527498);
        // 
        // comboBox1
        // 
        this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox1.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        this.comboBox1.FormattingEnabled = true;
        this.comboBox1.Items.AddRange(new object[] {
        StringTable.efe(805526682),
        StringTable.efe(805521609)});
        this.comboBox1.Location = new System.Drawing.Point(736, 41);
        this.comboBox1.Margin = new Padding(4);
        this.comboBox1.Name = StringTable.efe(805527349);
        this.comboBox1.Size = new System.Drawing.Size(171, 25);
        this.comboBox1.TabIndex = 27;
        // 
        // panel1
        // 
        this.panel1.BackColor = System.Drawing.Color.FromArgb(8, 43, 63);
        this.panel1.BorderStyle = BorderStyle.FixedSingle;
        this.panel1.Controls.Add(this.label7);
        this.panel1.Controls.Add(this.button5);
        this.panel1.Controls.Add(this.label4);
        this.panel1.Controls.Add(this.label6);
        this.panel1.Controls.Add(this.available_plays);
        this.panel1.Controls.Add(this.button4);
        this.panel1.Controls.Add(this.selected_plays);
        this.panel1.Controls.Add(this.name);
        this.panel1.Controls.Add(this.button2);
        this.panel1.Controls.Add(this.frequency);
        this.panel1.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        this.panel1.Location = new System.Drawing.Point(21, 106);
        this.panel1.Margin = new Padding(4);
        this.panel1.Name = StringTable.efe(805527323);
        this.panel1.Size = new System.Drawing.Size(886, 295);
        this.panel1.TabIndex = 28;
        // 
        // label7
        // 
        this.label7.AutoSize = true;
        this.label7.BackColor = System.Drawing.Color.Transparent;
        this.label7.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        this.label7.ForeColor = System.Drawing.Color.White;
        this.label7.Location = new System.Drawing.Point(500, 121);
        this.label7.Margin = new Padding(4, 0, 4, 0);
        this.label7.Name = StringTable.efe(805509773);
        this.label7.Size = new System.Drawing.Size(101, 17);
        this.label7.TabIndex = 37;
        this.label7.Text = StringTable.efe(805527318);
        // 
        // button5
        // 
        this.button5.BackColor = System.Drawing.SystemColors.Control;
        this.button5.FlatStyle = FlatStyle.System;
        this.button5.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        this.button5.Location = new System.Drawing.Point(556, 250);
        this.button5.Margin = new Padding(4);
        this.button5.Name = StringTable.efe(805527421);
        this.button5.Size = new System.Drawing.Size(261, 26);
        this.button5.TabIndex = 29;
        this.button5.Text = StringTable.efe(805527397);
        this.button5.UseVisualStyleBackColor = false;
        this.button5.Click += new EventHandler(this.button5_Click);
        // 
        // label4
        // 
        this.label4.AutoSize = true;
        this.label4.BackColor = System.Drawing.Color.Transparent;
        this.label4.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        this.label4.ForeColor = System.Drawing.Color.White;
        this.label4.Location = new System.Drawing.Point(500, 153);
        this.label4.Margin = new Padding(4, 0, 4, 0);
        this.label4.Name = StringTable.efe(805509790);
        this.label4.Size = new System.Drawing.Size(64, 17);
        this.label4.TabIndex = 30;
        this.label4.Text = StringTable.efe(805527362);
        // 
        // label6
        // 
        this.label6.BackColor = System.Drawing.Color.Red;
        this.label6.BorderStyle = BorderStyle.Fixed3D;
        this.label6.Font = new System.Drawing.Font(StringTable.efe(805504744), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label6.ForeColor = System.Drawing.Color.Black;
        this.label6.Location = new System.Drawing.Point(504, 22);
        this.label6.Margin = new Padding(4, 0, 4, 0);
        this.label6.Name = StringTable.efe(805509795);
        this.label6.Size = new System.Drawing.Size(365, 53);
        this.label6.TabIndex = 30;
        this.label6.Text = StringTable.efe(805527216);
        this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // available_plays
        // 
        this.available_plays.DisplayMember = StringTable.efe(805526982);
        this.available_plays.DropDownStyle = ComboBoxStyle.DropDownList;
        this.available_plays.Font = new System.Drawing.Font(StringTable.efe(805504744), 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.available_plays.FormattingEnabled = true;
        this.available_plays.Location = new System.Drawing.Point(628, 118);
        this.available_plays.Margin = new Padding(4);
        this.available_plays.Name = StringTable.efe(805527252);
        this.available_plays.Size = new System.Drawing.Size(240, 21);
        this.available_plays.TabIndex = 29;
        // 
        // button4
        // 
        this.button4.BackColor = System.Drawing.SystemColors.Control;
        this.button4.FlatStyle = FlatStyle.System;
        this.button4.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        this.button4.Location = new System.Drawing.Point(556, 183);
        this.button4.Margin = new Padding(4);
        this.button4.Name = StringTable.efe(805527238);
        this.button4.Size = new System.Drawing.Size(261, 26);
        this.button4.TabIndex = 36;
        this.button4.Text = StringTable.efe(805527075);
        this.button4.UseVisualStyleBackColor = false;
        this.button4.Click += new EventHandler(this.button3_Click);
        // 
        // selected_plays
        // 
        this.selected_plays.DisplayMember = StringTable.efe(805527052);
        this.selected_plays.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        this.selected_plays.ItemHeight = 17;
        this.selected_plays.Location = new System.Drawing.Point(4, 33);
        this.selected_plays.Margin = new Padding(4);
        this.selected_plays.Name = StringTable.efe(805527153);
        this.selected_plays.Size = new System.Drawing.Size(479, 242);
        this.selected_plays.TabIndex = 35;
        this.selected_plays.ValueMember = StringTable.efe(805527052);
        // 
        // name
        // 
        this.name.BackColor = System.Drawing.Color.White;
        this.name.BorderStyle = BorderStyle.FixedSingle;
        this.name.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        this.name.Location = new System.Drawing.Point(4, 10);
        this.name.Margin = new Padding(4, 0, 4, 0);
        this.name.Name = StringTable.efe(805527150);
        this.name.Size = new System.Drawing.Size(479, 19);
        this.name.TabIndex = 19;
        this.name.Text = StringTable.efe(805527124);
        // 
        // button2
        // 
        this.button2.BackColor = System.Drawing.SystemColors.Control;
        this.button2.FlatStyle = FlatStyle.System;
        this.button2.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        this.button2.Location = new System.Drawing.Point(556, 217);
        this.button2.Margin = new Padding(4);
        this.button2.Name = StringTable.efe(805525944);
        this.button2.Size = new System.Drawing.Size(261, 26);
        this.button2.TabIndex = 26;
        this.button2.Text = StringTable.efe(805525932);
        this.button2.UseVisualStyleBackColor = false;
        this.button2.Click += new EventHandler(this.button2_Click);
        // 
        // label5
        // 
        this.label5.AutoSize = true;
        this.label5.BackColor = System.Drawing.Color.Transparent;
        this.label5.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25F);
        this.label5.ForeColor = System.Drawing.Color.White;
        this.label5.Location = new System.Drawing.Point(505, 46);
        this.label5.Margin = new Padding(4, 0, 4, 0);
        this.label5.Name = StringTable.efe(805509880);
        this.label5.Size = new System.Drawing.Size(162, 17);
        this.label5.TabIndex = 30;
        this.label5.Text = StringTable.efe(805525897);
        // 
        // PlaybookEditorForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackgroundImage = ImageResources.FormBackgroundImage();
        this.BackgroundImageLayout = ImageLayout.Center;
        this.ClientSize = new System.Drawing.Size(935, 423);
        this.Controls.Add(this.label5);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.comboBox1);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.textBox1);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.available_playbooks);
        this.Controls.Add(this.player);
        this.DoubleBuffered = true;
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.Margin = new Padding(4);
        this.MaximizeBox = false;
        this.MaximumSize = new System.Drawing.Size(1363, 939);
        this.MinimizeBox = false;
        this.Name = StringTable.efe(805526005);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringTable.efe(805525980);
        this.FormClosing += new FormClosingEventHandler(this.Playbooks_FormClosing);
        this.Load += new EventHandler(this.Playbooks_Load);
        ((System.ComponentModel.ISupportInitialize)(this.frequency)).EndInit();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
}
