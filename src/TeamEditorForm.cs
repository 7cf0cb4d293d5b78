using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

/// <summary>
/// The team editor that the league settings open (LeagueSettingsControl.OpenTeamEditor), written
/// for the class the source calls but does not contain. It lists the league's teams in city order,
/// as TeamListPanel does, and opens the one-team editor TeamEditorForm2 for the chosen team. The
/// caller saves the league and rebuilds the team menu once this dialog closes.
/// </summary>
public sealed class TeamEditorForm : DraggableForm
{
    private ListBox teamListBox;
    private Button editButton;
    private Button closeButton;

    public TeamEditorForm()
    {
        teamListBox = new ListBox();
        editButton = new Button();
        closeButton = new Button();
        SuspendLayout();
        teamListBox.DisplayMember = "TeamName";
        teamListBox.Location = new Point(12, 12);
        teamListBox.Size = new Size(260, 290);
        teamListBox.DoubleClick += EditButton_Click;
        editButton.FlatStyle = FlatStyle.System;
        editButton.Location = new Point(12, 310);
        editButton.Size = new Size(120, 25);
        editButton.Text = "Edit Team";
        editButton.Click += EditButton_Click;
        closeButton.DialogResult = DialogResult.OK;
        closeButton.FlatStyle = FlatStyle.System;
        closeButton.Location = new Point(152, 310);
        closeButton.Size = new Size(120, 25);
        closeButton.Text = "Close";
        ClientSize = new Size(284, 347);
        Controls.Add(teamListBox);
        Controls.Add(editButton);
        Controls.Add(closeButton);
        CancelButton = closeButton;
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Teams";
        ResumeLayout(false);
        LoadTeams();
    }

    private void LoadTeams()
    {
        teamListBox.Items.Clear();
        foreach (Team team in SessionState.CurrentLeague.GetTeams().OrderBy(t => t.City))
        {
            teamListBox.Items.Add(team);
        }
    }

    private void EditButton_Click(object sender, EventArgs e)
    {
        Team team = teamListBox.SelectedItem as Team;
        if (team == null)
        {
            return;
        }
        // TeamEditorForm2 rebuilds the main form's team menu through its Owner, so it is owned by
        // the form that owns this dialog, not by this dialog.
        TeamEditorForm2 teamEditor = new TeamEditorForm2(team.TeamID);
        teamEditor.ShowDialog(Owner);
        teamEditor.Dispose();
        LoadTeams();
    }
}
