/*
 * Shows a fixed-size tool window that lists a team's active players, sorted by position and then
 * by last name. Each row starts checked when the player's TradeBlock flag is set. Ticking or
 * unticking a row writes the new state straight back to that player, so closing the window needs
 * no save step.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

/// <summary>
/// Lists a team's active players; a checked player is on the trade block (Player.TradeBlock).
/// </summary>
public sealed class TradeBlockForm : DraggableForm
{
    private readonly Team team;
    private CheckedListBox playerList;
    private Button closeButton;

    public TradeBlockForm(Team team)
    {
        this.team = team;
        this.playerList = new CheckedListBox();
        this.closeButton = new Button();
        this.SuspendLayout();
        this.playerList.Dock = DockStyle.Fill;
        this.playerList.CheckOnClick = true;
        this.playerList.DisplayMember = "FullNameWithPosition";
        this.closeButton.Dock = DockStyle.Bottom;
        this.closeButton.Text = "Close";
        this.closeButton.DialogResult = DialogResult.OK;
        this.ClientSize = new Size(360, 480);
        this.Controls.Add(this.playerList);
        this.Controls.Add(this.closeButton);
        this.AcceptButton = this.closeButton;
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Trade Block - " + team.TeamName;
        this.ResumeLayout(false);
        foreach (Player player in team.ActivePlayers.OrderBy(p => p.Position).ThenBy(p => p.LastName))
        {
            this.playerList.Items.Add(player, player.TradeBlock);
        }
        // The handler is subscribed only after the list is filled, so adding the initial checked
        // states never runs it.
        this.playerList.ItemCheck += new ItemCheckEventHandler(this.PlayerList_ItemCheck);
    }

    /// <summary>
    /// ItemCheck fires before the box changes, so the new state comes from e.NewValue, and an
    /// indeterminate value counts as off.
    /// </summary>
    private void PlayerList_ItemCheck(object sender, ItemCheckEventArgs e)
    {
        ((Player)this.playerList.Items[e.Index]).TradeBlock = e.NewValue == CheckState.Checked;
    }
}
