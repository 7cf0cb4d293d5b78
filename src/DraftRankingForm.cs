using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

/// <summary>
/// Edits a team's draft ranking (Team.DraftRanking): the prospects the team wants, best first.
/// Draft.SelectPlayerForPick takes the first ranked prospect still available. A negative entry
/// stands for the best player at a position, -(position + 1); such entries are listed and kept.
/// </summary>
public sealed class DraftRankingForm : DraggableForm
{
    private readonly Team team;
    private ListBox prospectList;
    private ListBox rankingList;
    private Button addButton;
    private Button removeButton;
    private Button upButton;
    private Button downButton;
    private Button closeButton;

    public DraftRankingForm(int teamId)
    {
        // The team is looked up once, and the form edits that object's DraftRanking list directly.
        this.team = SessionState.CurrentLeague.GetTeamById(teamId);
        this.prospectList = new ListBox();
        this.rankingList = new ListBox();
        this.addButton = new Button();
        this.removeButton = new Button();
        this.upButton = new Button();
        this.downButton = new Button();
        this.closeButton = new Button();
        this.SuspendLayout();
        this.prospectList.Location = new Point(8, 8);
        this.prospectList.Size = new Size(330, 420);
        this.rankingList.Location = new Point(430, 8);
        this.rankingList.Size = new Size(330, 420);
        this.addButton.Location = new Point(346, 120);
        this.addButton.Size = new Size(76, 27);
        this.addButton.Text = "Add >";
        this.addButton.Click += new EventHandler(this.AddButton_Click);
        this.removeButton.Location = new Point(346, 155);
        this.removeButton.Size = new Size(76, 27);
        this.removeButton.Text = "< Remove";
        this.removeButton.Click += new EventHandler(this.RemoveButton_Click);
        this.upButton.Location = new Point(346, 210);
        this.upButton.Size = new Size(76, 27);
        this.upButton.Text = "Up";
        this.upButton.Click += new EventHandler(this.UpButton_Click);
        this.downButton.Location = new Point(346, 245);
        this.downButton.Size = new Size(76, 27);
        this.downButton.Text = "Down";
        this.downButton.Click += new EventHandler(this.DownButton_Click);
        this.closeButton.Location = new Point(685, 436);
        this.closeButton.Size = new Size(76, 27);
        this.closeButton.Text = "Close";
        this.closeButton.DialogResult = DialogResult.OK;
        this.ClientSize = new Size(770, 472);
        this.Controls.AddRange(new Control[] { this.prospectList, this.rankingList, this.addButton, this.removeButton, this.upButton, this.downButton, this.closeButton });
        this.AcceptButton = this.closeButton;
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Draft Ranking - " + this.team.TeamName;
        this.ResumeLayout(false);
        this.FillLists();
    }

    private void FillLists()
    {
        this.prospectList.Items.Clear();
        this.rankingList.Items.Clear();
        // Prospects are draft players with TeamID 0 that are not already ranked, highest
        // PlayerRating first; a prospect that gets ranked drops out of this list on the next fill.
        foreach (Player player in SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().Where(p => p.TeamID == 0 && !this.team.DraftRanking.Contains(p.PlayerID)).OrderByDescending(p => p.PlayerRating))
        {
            this.prospectList.Items.Add(new RankingItem(player.PlayerID, player.DraftRankingDisplay));
        }
        foreach (int ranking in this.team.DraftRanking)
        {
            string text;
            // Position entries are -(position + 1), so position value 0 is -1 and value 4 is -5.
            if (ranking < 0)
            {
                text = "Best " + GameDataUtilities.AllPositions.FirstOrDefault(x => ranking == ((int)x + 1) * -1);
            }
            else
            {
                Player player = SessionState.CurrentLeague.GetCurrentDraft().DraftPlayers().FirstOrDefault(p => p.PlayerID == ranking);
                // A ranked id no longer among the draft players is shown as the bare number.
                text = player != null ? player.DraftRankingDisplay : ranking.ToString();
            }
            // Item i of this list is DraftRanking[i]; remove and move apply the list index to
            // DraftRanking directly.
            this.rankingList.Items.Add(new RankingItem(ranking, text));
        }
    }

    private void AddButton_Click(object sender, EventArgs e)
    {
        if (this.prospectList.SelectedItem != null)
        {
            // New entries go to the end, which is the lowest rank.
            this.team.DraftRanking.Add(((RankingItem)this.prospectList.SelectedItem).Value);
            this.FillLists();
            this.rankingList.SelectedIndex = this.rankingList.Items.Count - 1;
        }
    }

    private void RemoveButton_Click(object sender, EventArgs e)
    {
        if (this.rankingList.SelectedIndex >= 0)
        {
            this.team.DraftRanking.RemoveAt(this.rankingList.SelectedIndex);
            // The refill leaves nothing selected.
            this.FillLists();
        }
    }

    private void UpButton_Click(object sender, EventArgs e)
    {
        this.MoveSelected(-1);
    }

    private void DownButton_Click(object sender, EventArgs e)
    {
        this.MoveSelected(1);
    }

    private void MoveSelected(int step)
    {
        int index = this.rankingList.SelectedIndex;
        int target = index + step;
        // The top entry cannot move up, and the bottom one cannot move down.
        if (index < 0 || target < 0 || target >= this.team.DraftRanking.Count)
        {
            return;
        }
        int value = this.team.DraftRanking[index];
        this.team.DraftRanking.RemoveAt(index);
        this.team.DraftRanking.Insert(target, value);
        this.FillLists();
        // The entry is reselected at its new place, so repeated clicks keep moving the same one.
        this.rankingList.SelectedIndex = target;
    }

    private sealed class RankingItem
    {
        /// <summary>
        /// Either a player id or a negative position entry.
        /// </summary>
        public readonly int Value;
        private readonly string text;

        public RankingItem(int value, string text)
        {
            this.Value = value;
            this.text = text;
        }

        public override string ToString()
        {
            return this.text;
        }
    }
}
