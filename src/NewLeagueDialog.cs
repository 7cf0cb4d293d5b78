using System;
using System.Drawing;
using System.Windows.Forms;
using static PFS.Enums;

namespace PFS
{
    /// <summary>
    /// Collects a new league's name, format and rules for the New League command, and hands them to
    /// the SessionState fields that LeagueTasks.BuildNewLeague reads. Several of those fields are
    /// read under other names than their use: the comments below give each one's use.
    /// </summary>
    public class NewLeagueDialog : Form
    {
        private readonly TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(8) };
        private readonly TextBox name = new TextBox { Width = 220 };
        private readonly ComboBox format = NewCombo(typeof(LeagueFormat));
        private readonly ComboBox type = NewCombo(typeof(LeagueType));
        private readonly NumericUpDown season = NewNumber(1920, 2100, DateTime.Now.Year);
        private readonly ComboBox players = NewCombo(typeof(PlayerImportType));
        private readonly TextBox playerFile = new TextBox { Width = 220 };
        private readonly ComboBox playerFileLayout = NewCombo(typeof(ScheduleKind));
        private readonly CheckBox salaryEngine = new CheckBox { Text = "Salaries and contracts", AutoSize = true };

        public NewLeagueDialog()
        {
            Text = "New League";
            Size = new Size(460, 330);
            StartPosition = FormStartPosition.CenterParent;
            AddRow("League name", name);
            AddRow("Format", format);
            AddRow("League type", type);
            AddRow("First season", season);
            AddRow("Players", players);
            AddRow("Player file (Custom)", playerFile);
            AddRow("Player file layout", playerFileLayout);
            AddRow("", salaryEngine);
            Button ok = new Button { Text = "Create", DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(layout);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            FormClosing += (s, e) =>
            {
                // An empty name would make the league's folder the library folder itself.
                if (DialogResult == DialogResult.OK && name.Text.Trim().Length == 0)
                {
                    MessageBox.Show(this, "Enter a league name.", Text);
                    e.Cancel = true;
                }
            };
        }

        private static ComboBox NewCombo(Type enumType)
        {
            ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
            foreach (object value in Enum.GetValues(enumType))
                combo.Items.Add(value);
            combo.SelectedIndex = 0;
            return combo;
        }

        private static NumericUpDown NewNumber(int min, int max, int value)
        {
            return new NumericUpDown { Minimum = min, Maximum = max, Value = value };
        }

        private void AddRow(string caption, Control control)
        {
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            layout.Controls.Add(control);
        }

        /// <summary>Stores the dialog's choices where BuildNewLeague reads them.</summary>
        public void Apply()
        {
            Apply(name.Text.Trim(), (LeagueFormat)format.SelectedItem, (LeagueType)type.SelectedItem, (int)season.Value,
                (PlayerImportType)players.SelectedItem, playerFile.Text, (ScheduleKind)playerFileLayout.SelectedItem, salaryEngine.Checked);
        }

        /// <summary>Stores a new league's choices, and the defaults for the rest, where BuildNewLeague reads them.</summary>
        public static void Apply(string leagueName, LeagueFormat leagueFormat, LeagueType leagueType, int firstSeason,
            PlayerImportType playerSource, string playerFile, ScheduleKind playerFileLayout, bool salaryEngine)
        {
            SessionState.LeagueName = leagueName;
            SessionState.LeagueFormatSetting = leagueFormat;
            SessionState.LeagueKind = leagueType;
            SessionState.MaxRosterSize = firstSeason;                   // the first season
            SessionState.WeekCount = 53;                                // the roster size
            SessionState.SeasonCount = 12;                              // the practice squad size
            SessionState.PickTimeLimit = 4;                             // the preseason games
            SessionState.PlayerImportMode = playerSource;
            SessionState.SaveFolder = playerFile;                       // the custom player file
            SessionState.ScheduleRule = playerFileLayout;               // its layout
            SessionState.LastSaveSlot = firstSeason;                    // the season of historical players
            SessionState.PlayoffRule = LeagueMode.None;                 // start with a creation draft
            SessionState.OwnerName = string.Empty;                      // the league password
            SessionState.UseSalaryCap = false;                          // the serpentine draft
            SessionState.UseWaivers = salaryEngine;                     // the salary engine
            SessionState.ShowHints = false;                             // injuries off
            SessionState.AllowTrades = false;                           // the play display off
            // With the salary engine on, these are the cap, the minimum salaries by rating band and
            // for draftees, and the maximum salaries: the league's own defaults.
            SessionState.ManagerName = "100000000";
            SessionState.CityName = SessionState.TeamName = SessionState.ConferenceName = SessionState.DivisionName =
                SessionState.StadiumName = SessionState.CoachName = "300000";
            SessionState.SponsorName = SessionState.MascotName = "10000000";
        }
    }
}
