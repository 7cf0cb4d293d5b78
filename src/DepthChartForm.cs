using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

/// <summary>
/// Edits a team's depth charts: pick a formation, and each of its eleven slots is listed with the
/// players in its three depth rows. A player of the team is put into the chosen row of the chart;
/// the auto-set commands fill the offense (with special teams) or the defense. Charts not yet set
/// are filled as a game fills them, and the league's unlock setting decides whether they can be
/// changed here.
/// </summary>
public sealed class DepthChartForm : DraggableForm
{
    private readonly Team team;
    private readonly List<Formation> formations = new List<Formation>();
    private ComboBox formationComboBox;
    private DataGridView chartGrid;
    private FlowLayoutPanel editPanel;
    private ComboBox playerComboBox;
    private Button setButton;
    private Button offenseButton;
    private Button defenseButton;

    public DepthChartForm(Team team)
    {
        this.team = team;
        this.formationComboBox = new ComboBox();
        this.chartGrid = new DataGridView();
        this.editPanel = new FlowLayoutPanel();
        this.playerComboBox = new ComboBox();
        this.setButton = new Button();
        this.offenseButton = new Button();
        this.defenseButton = new Button();
        this.SuspendLayout();
        this.formationComboBox.Dock = DockStyle.Top;
        this.formationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.chartGrid.Dock = DockStyle.Fill;
        this.chartGrid.ReadOnly = true;
        this.chartGrid.AllowUserToAddRows = false;
        this.chartGrid.AllowUserToDeleteRows = false;
        this.chartGrid.RowHeadersVisible = false;
        this.chartGrid.MultiSelect = false;
        this.chartGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        this.chartGrid.Columns.Add("Slot", "Slot");
        this.chartGrid.Columns.Add("First", "1st");
        this.chartGrid.Columns.Add("Second", "2nd");
        this.chartGrid.Columns.Add("Third", "3rd");
        this.playerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.playerComboBox.DisplayMember = "FullNameWithPosition";
        this.playerComboBox.Width = 220;
        this.setButton.Text = "Set";
        this.setButton.AutoSize = true;
        this.setButton.Click += new EventHandler(this.SetButton_Click);
        this.offenseButton.Text = "Auto Set Offense";
        this.offenseButton.AutoSize = true;
        this.offenseButton.Click += new EventHandler(this.OffenseButton_Click);
        this.defenseButton.Text = "Auto Set Defense";
        this.defenseButton.AutoSize = true;
        this.defenseButton.Click += new EventHandler(this.DefenseButton_Click);
        this.editPanel.Dock = DockStyle.Bottom;
        this.editPanel.AutoSize = true;
        this.editPanel.Controls.Add(this.playerComboBox);
        this.editPanel.Controls.Add(this.setButton);
        this.editPanel.Controls.Add(this.offenseButton);
        this.editPanel.Controls.Add(this.defenseButton);
        this.editPanel.Enabled = SessionState.CurrentLeague.GetUnlockDepthChart();
        this.ClientSize = new Size(640, 400);
        this.Controls.Add(this.chartGrid);
        this.Controls.Add(this.formationComboBox);
        this.Controls.Add(this.editPanel);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Depth Chart - " + team.TeamName;
        this.ResumeLayout(false);
        // As a game does before it reads them (PlaySimulator): rows of players who left are
        // cleared, and a chart not set or without a full first string is filled the same way.
        team.ResetInvalidDepthCharts();
        foreach (List<Formation> list in new List<Formation>[] { team.OffensiveFormations, team.DefensiveFormations, team.SpecialTeamsFormations })
        {
            if (list != null)
            {
                foreach (Formation formation in list)
                {
                    if (!formation.DepthChart.IsSet || !formation.DepthChart.IsValid)
                    {
                        team.AutoSetDepthCharts(formation, true);
                    }
                }
                this.formations.AddRange(list);
            }
        }
        foreach (Formation formation in this.formations)
        {
            this.formationComboBox.Items.Add(formation.Type + " " + formation.Name);
        }
        // A chart holds players of the main roster, the only ones a game looks up (Team.GetPlayerByID).
        foreach (Player player in team.Players.OrderBy(p => p.Position).ThenBy(p => p.LastName))
        {
            this.playerComboBox.Items.Add(player);
        }
        this.formationComboBox.SelectedIndexChanged += new EventHandler(this.FormationComboBox_SelectedIndexChanged);
        if (this.formationComboBox.Items.Count > 0)
        {
            this.formationComboBox.SelectedIndex = 0;
        }
    }

    private void FormationComboBox_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.chartGrid.Rows.Clear();
        DepthChart chart = this.formations[this.formationComboBox.SelectedIndex].DepthChart;
        if (chart == null)
        {
            return;
        }
        for (int slot = 1; slot <= 11; slot++)
        {
            PlayerSlot[] rows = chart.GetSlot(slot);
            if (rows == null)
            {
                continue;
            }
            object[] cells = new object[4];
            cells[0] = rows.Length > 0 && !string.IsNullOrEmpty(rows[0].SlotLabel) ? rows[0].SlotLabel : slot + " (" + (rows.Length > 0 ? rows[0].PrimaryPosition.ToString() : string.Empty) + ")";
            for (int depth = 0; depth < 3 && depth < rows.Length; depth++)
            {
                Player player = this.team.AllPlayers.FirstOrDefault(p => p.PlayerID == rows[depth].PlayerID);
                cells[depth + 1] = player != null ? player.FullNameWithPosition : string.Empty;
            }
            this.chartGrid.Rows.Add(cells);
        }
    }

    /// <summary>
    /// Puts the chosen player into the selected cell's slot (its row) at the cell's depth (its column).
    /// </summary>
    private void SetButton_Click(object sender, EventArgs e)
    {
        DataGridViewCell cell = this.chartGrid.CurrentCell;
        Player player = this.playerComboBox.SelectedItem as Player;
        if (cell == null || cell.ColumnIndex == 0 || player == null)
        {
            return;
        }
        this.formations[this.formationComboBox.SelectedIndex].DepthChart.GetSlot(cell.RowIndex + 1)[cell.ColumnIndex - 1].PlayerID = player.PlayerID;
        cell.Value = player.FullNameWithPosition;
    }

    private void OffenseButton_Click(object sender, EventArgs e)
    {
        this.team.AutoSetOffenseDepthCharts(false);
        this.FormationComboBox_SelectedIndexChanged(sender, e);
    }

    private void DefenseButton_Click(object sender, EventArgs e)
    {
        this.team.AutoSetDefenseDepthCharts(false);
        this.FormationComboBox_SelectedIndexChanged(sender, e);
    }
}
