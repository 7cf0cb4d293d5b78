using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

/// <summary>
/// Shows a team's depth charts: pick a formation, and each of its eleven slots is listed with the
/// players in its three depth rows.
/// </summary>
public sealed class DepthChartForm : DraggableForm
{
    private readonly Team team;
    private readonly List<Formation> formations = new List<Formation>();
    private ComboBox formationComboBox;
    private DataGridView chartGrid;

    public DepthChartForm(Team team)
    {
        this.team = team;
        this.formationComboBox = new ComboBox();
        this.chartGrid = new DataGridView();
        this.SuspendLayout();
        this.formationComboBox.Dock = DockStyle.Top;
        this.formationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        this.chartGrid.Dock = DockStyle.Fill;
        this.chartGrid.ReadOnly = true;
        this.chartGrid.AllowUserToAddRows = false;
        this.chartGrid.AllowUserToDeleteRows = false;
        this.chartGrid.RowHeadersVisible = false;
        this.chartGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        this.chartGrid.Columns.Add("Slot", "Slot");
        this.chartGrid.Columns.Add("First", "1st");
        this.chartGrid.Columns.Add("Second", "2nd");
        this.chartGrid.Columns.Add("Third", "3rd");
        this.ClientSize = new Size(640, 360);
        this.Controls.Add(this.chartGrid);
        this.Controls.Add(this.formationComboBox);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Depth Chart - " + team.TeamName;
        this.ResumeLayout(false);
        foreach (List<Formation> list in new List<Formation>[] { team.OffensiveFormations, team.DefensiveFormations, team.SpecialTeamsFormations })
        {
            if (list != null)
            {
                this.formations.AddRange(list);
            }
        }
        foreach (Formation formation in this.formations)
        {
            this.formationComboBox.Items.Add(formation.Type + " " + formation.Name);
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
}
