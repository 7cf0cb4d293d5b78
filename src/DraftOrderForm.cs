/*
 * Shows the current draft's order as a list of teams that the user can reorder by dragging or by
 * moving one to the bottom, then writes that order back to the draft. The list is filled from the
 * draft's pick list when the form opens and again after either reload button rebuilds the order.
 * Everything goes through SessionState.CurrentLeague, so a league with a current draft must be
 * loaded before the form is created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

public sealed class DraftOrderForm : DraggableForm
{
    private IContainer components;
    private ListBox lstTeams;
    private Button btnReloadOdd;
    private Button btnUpdate;
    private Button btnReloadEven;
    private Button btnCancel;
    private Button btnBottom;

    public DraftOrderForm()
    {
        InitializeComponent();

        ReloadEven();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
                components = null;
            }

        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.lstTeams = new System.Windows.Forms.ListBox();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnUpdate = new System.Windows.Forms.Button();
        this.btnReloadOdd = new System.Windows.Forms.Button();
        this.btnReloadEven = new System.Windows.Forms.Button();
        this.btnBottom = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // lstTeams
        // 
        this.lstTeams.AllowDrop = true;
        this.lstTeams.DisplayMember = "Name";
        this.lstTeams.FormattingEnabled = true;
        this.lstTeams.ItemHeight = 17;
        this.lstTeams.Location = new System.Drawing.Point(12, 12);
        this.lstTeams.Name = "lstTeams";
        this.lstTeams.Size = new System.Drawing.Size(259, 446);
        this.lstTeams.TabIndex = 0;
        this.lstTeams.ValueMember = "Abbreviation";
        this.lstTeams.DragDrop += new System.Windows.Forms.DragEventHandler(this.customOrder_DragDrop);
        this.lstTeams.DragOver += new System.Windows.Forms.DragEventHandler(this.customOrder_DragOver);
        this.lstTeams.MouseDown += new System.Windows.Forms.MouseEventHandler(this.customOrder_MouseDown);
        // 
        // btnCancel
        // 
        this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.btnCancel.Location = new System.Drawing.Point(286, 325);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(134, 24);
        this.btnCancel.TabIndex = 4;
        this.btnCancel.Text = "Update Order";
        this.btnCancel.UseVisualStyleBackColor = false;
        this.btnCancel.Click += new System.EventHandler(this.btnUpdate_Click);

        this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnUpdate.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.btnUpdate.Location = new System.Drawing.Point(308, 359);
        this.btnUpdate.Name = "btnUpdate";
        this.btnUpdate.Size = new System.Drawing.Size(90, 24);
        this.btnUpdate.TabIndex = 5;
        this.btnUpdate.Text = "Close";
        this.btnUpdate.UseVisualStyleBackColor = false;
        this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
        // 
        // btnReloadOdd
        // 
        this.btnReloadOdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnReloadOdd.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.btnReloadOdd.Location = new System.Drawing.Point(286, 140);
        this.btnReloadOdd.Name = "btnReloadOdd";
        this.btnReloadOdd.Size = new System.Drawing.Size(134, 24);
        this.btnReloadOdd.TabIndex = 2;
        this.btnReloadOdd.Text = "Reload Odd-Order";
        this.btnReloadOdd.UseVisualStyleBackColor = false;
        this.btnReloadOdd.Click += new System.EventHandler(this.btnReloadOdd_Click);
        // 
        // btnReloadEven
        // 
        this.btnReloadEven.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnReloadEven.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.btnReloadEven.Location = new System.Drawing.Point(286, 110);
        this.btnReloadEven.Name = "btnReloadEven";
        this.btnReloadEven.Size = new System.Drawing.Size(134, 24);
        this.btnReloadEven.TabIndex = 1;
        this.btnReloadEven.Text = "Reload Even-Order";
        this.btnReloadEven.UseVisualStyleBackColor = false;
        this.btnReloadEven.Click += new System.EventHandler(this.btnReloadEven_Click);
        // 
        // btnBottom
        // 
        this.btnBottom.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnBottom.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.btnBottom.Location = new System.Drawing.Point(286, 295);
        this.btnBottom.Name = "btnBottom";
        this.btnBottom.Size = new System.Drawing.Size(134, 24);
        this.btnBottom.TabIndex = 3;
        this.btnBottom.Text = "Move To Bottom";
        this.btnBottom.UseVisualStyleBackColor = false;
        this.btnBottom.Click += new System.EventHandler(this.btnBottom_Click);
        // 
        // DraftOrderEditor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 17F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.BackgroundImage = ImageResources.FormBackgroundImage();
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.ClientSize = new System.Drawing.Size(437, 476);
        this.Controls.Add(this.btnBottom);
        this.Controls.Add(this.btnReloadEven);
        this.Controls.Add(this.btnReloadOdd);
        this.Controls.Add(this.btnUpdate);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.lstTeams);
        this.DoubleBuffered = true;
        this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "DraftOrderEditor";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Custom Reverse Order";
        this.ResumeLayout(false);
    }

    /// <summary>
    /// Rebuilds the list with one team per league team, taken from the draft's picks.
    /// </summary>
    private void ReloadEven()
    {
        lstTeams.Items.Clear();

        for (int i = 0; i < SessionState.CurrentLeague.GetTeams().Count; i++)
        {
            // Takes the first pick, in list order, numbered at least i+1; with 3 teams this looks
            // for picks numbered 1 or more, 2 or more, then 3 or more. First throws if no pick
            // qualifies.
            DraftPick NextPick = SessionState.CurrentLeague.GetCurrentDraft().DraftPickList().First(x => x.Pick >= i + 1);
            Team ToAdd = SessionState.CurrentLeague.GetTeamById(NextPick.OriginalTeamID);
            lstTeams.Items.Add(ToAdd);
        }
    }

    private void customOrder_MouseDown(object sender, MouseEventArgs e)
    {
        int Index = lstTeams.IndexFromPoint(e.X, e.Y);

        if (Index != -1)
        {
            // Drags the selected item, not necessarily the one under the cursor.
            lstTeams.DoDragDrop(lstTeams.SelectedItem, DragDropEffects.Move);
        }
    }

    private void customOrder_DragOver(object sender, DragEventArgs e)
    {
        e.Effect = DragDropEffects.Move;
    }

    private void customOrder_DragDrop(object sender, DragEventArgs e)
    {
        Point point = lstTeams.PointToClient(new Point(e.X, e.Y));
        // The drop index is taken before the removal below, so dragging item 1 onto item 4 removes
        // it, shifts the rest up, and inserts it at index 4, after the former item 4.
        int Index = lstTeams.IndexFromPoint(point);

        if (Index != -1)
        {
            object Data = e.Data.GetData(typeof(Team));
            lstTeams.Items.Remove(Data);
            lstTeams.Items.Insert(Index, Data);
        }
    }

    private void btnUpdate_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show("Are you sure you want to modify the draft order? This can cause issues, but may be beneficial to the cause.", "Are you sure?", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
        {
            List<Team> DraftOrderData = new List<Team>();

            // Copies the teams in their displayed order, which becomes the order handed to
            // AssignDraftPicks.
            foreach (Team item in lstTeams.Items)
            {
                DraftOrderData.Add(item);
            }

            SessionState.CurrentLeague.GetCurrentDraft().AssignDraftPicks(DraftOrderData);
        }

        // Runs whether or not the user confirmed.
        MessageBox.Show("You will need to exit/reenter editor for changes to take effect");
        Close();
    }

    private void btnReloadEven_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show("Are you sure you want to reload the order? Any unsaved changes will be lost!", "Are you sure?", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
        {
            // The draft rebuilds its order first so that ReloadEven reads the new pick list.
            SessionState.CurrentLeague.GetCurrentDraft().BuildDraftOrder(false);
            ReloadEven();
        }
    }

    private void btnTop_Click(object sender, EventArgs e)
    {
        if (lstTeams.SelectedItem != null)
        {
            Team SelectedTeam = (Team)lstTeams.SelectedItem;
            lstTeams.Items.Remove(SelectedTeam);
            lstTeams.Items.Insert(0, SelectedTeam);
        }
    }

    private void btnBottom_Click(object sender, EventArgs e)
    {
        if (lstTeams.SelectedItem != null)
        {
            Team SelectedTeam = (Team)lstTeams.SelectedItem;
            lstTeams.Items.Remove(SelectedTeam);
            lstTeams.Items.Add(SelectedTeam);
        }
    }

    private void btnReloadOdd_Click(object sender, EventArgs e)
    {
        if (MessageBox.Show("Are you sure you want to reload the order? Any unsaved changes will be lost!", "Are you sure?", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
        {
            SessionState.CurrentLeague.GetCurrentDraft().BuildDraftOrder(true);
            ReloadEven();
        }
    }
}
