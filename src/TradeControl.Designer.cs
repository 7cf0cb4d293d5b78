using System;

using System.Timers;
using PFS;
using System.Windows.Forms;

partial class TradeControl
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.btnExit = new System.Windows.Forms.Button();
        this.btnBack = new System.Windows.Forms.Button();
        this.splitter1 = new System.Windows.Forms.Splitter();
        this.cboTeamLeft = new System.Windows.Forms.ComboBox();
        this.cboTeamRight = new System.Windows.Forms.ComboBox();
        this.btnBreakdown = new System.Windows.Forms.Button();
        this.panel1 = new System.Windows.Forms.Panel();
        this.splitContainer1 = new System.Windows.Forms.SplitContainer();
        this.lblLeftTeamSalary = new System.Windows.Forms.Label();
        this.lblLeftTeamRemainingSalary = new System.Windows.Forms.Label();
        this.iosPanelControl1 = new BorderedPanel();
        this.lstDraftPickLeft = new System.Windows.Forms.CheckedListBox();
        this.IOSPanelControl6 = new BorderedPanel();
        this.lboTeam1 = new System.Windows.Forms.CheckedListBox();
        this.lblRightTeamRemainingSalary = new System.Windows.Forms.Label();
        this.IOSPanelControl8 = new BorderedPanel();
        this.lstDraftPickRight = new System.Windows.Forms.CheckedListBox();
        this.lblRightTeamSalary = new System.Windows.Forms.Label();
        this.IOSPanelControl2 = new BorderedPanel();
        this.lboTeam2 = new System.Windows.Forms.CheckedListBox();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        this.iosPanelControl1.SuspendLayout();
        this.IOSPanelControl6.SuspendLayout();
        this.IOSPanelControl8.SuspendLayout();
        this.IOSPanelControl2.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnExit
        // 
        this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.btnExit.BackColor = System.Drawing.SystemColors.Control;
        this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.btnExit.Location = new System.Drawing.Point(718, 7);
        this.btnExit.Name = "btnExit";
        this.btnExit.Size = new System.Drawing.Size(83, 24);
        this.btnExit.TabIndex = 2;
        this.btnExit.Text = "Back";
        this.btnExit.UseVisualStyleBackColor = false;
        this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
        // 
        // btnBack
        // 
        this.btnBack.BackColor = System.Drawing.SystemColors.Control;
        this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.btnBack.Location = new System.Drawing.Point(8, 8);
        this.btnBack.Name = "btnBack";
        this.btnBack.Size = new System.Drawing.Size(75, 23);
        this.btnBack.TabIndex = 10;
        this.btnBack.Text = "Back";
        this.btnBack.UseVisualStyleBackColor = false;
        this.btnBack.Click += new System.EventHandler(this.btnClearAll_Click);
        // 
        // splitter1
        // 
        this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.splitter1.Location = new System.Drawing.Point(0, 38);
        this.splitter1.Name = "splitter1";
        this.splitter1.Size = new System.Drawing.Size(804, 2);
        this.splitter1.TabIndex = 33;
        this.splitter1.TabStop = false;
        // 
        // cboTeamLeft
        // 
        this.cboTeamLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.cboTeamLeft.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboTeamLeft.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboTeamLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboTeamLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.cboTeamLeft.FormattingEnabled = true;
        this.cboTeamLeft.Location = new System.Drawing.Point(3, 6);
        this.cboTeamLeft.Name = "cboTeamLeft";
        this.cboTeamLeft.Size = new System.Drawing.Size(162, 25);
        this.cboTeamLeft.TabIndex = 25;
        this.cboTeamLeft.SelectedIndexChanged += new System.EventHandler(this.cboTeam1_SelectedIndexChanged);
        // 
        // cboTeamRight
        // 
        this.cboTeamRight.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.cboTeamRight.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
        this.cboTeamRight.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
        this.cboTeamRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboTeamRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.cboTeamRight.FormattingEnabled = true;
        this.cboTeamRight.Location = new System.Drawing.Point(3, 6);
        this.cboTeamRight.Name = "cboTeamRight";
        this.cboTeamRight.Size = new System.Drawing.Size(176, 25);
        this.cboTeamRight.TabIndex = 6;
        this.cboTeamRight.SelectedIndexChanged += new System.EventHandler(this.cboTeam2_SelectedIndexChanged);
        // 
        // btnBreakdown
        // 
        this.btnBreakdown.BackColor = System.Drawing.SystemColors.Control;
        this.btnBreakdown.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.btnBreakdown.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.btnBreakdown.Location = new System.Drawing.Point(89, 8);
        this.btnBreakdown.Name = "btnBreakdown";
        this.btnBreakdown.Size = new System.Drawing.Size(139, 23);
        this.btnBreakdown.TabIndex = 34;
        this.btnBreakdown.Text = "Send Offer";
        this.btnBreakdown.UseVisualStyleBackColor = false;
        this.btnBreakdown.Click += new System.EventHandler(this.btnSubmit_Click);
        // 
        // panel1
        // 
        this.panel1.BackColor = System.Drawing.Color.White;
        this.panel1.Controls.Add(this.splitter1);
        this.panel1.Controls.Add(this.btnExit);
        this.panel1.Controls.Add(this.btnBreakdown);
        this.panel1.Controls.Add(this.btnBack);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel1.Location = new System.Drawing.Point(0, 0);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(804, 40);
        this.panel1.TabIndex = 24;
        // 
        // splitContainer1
        // 
        this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
        this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer1.Location = new System.Drawing.Point(0, 40);
        this.splitContainer1.Name = "splitContainer1";
        // 
        // splitContainer1.Panel1
        // 
        this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Transparent;
        this.splitContainer1.Panel1.Controls.Add(this.lblLeftTeamSalary);
        this.splitContainer1.Panel1.Controls.Add(this.lblLeftTeamRemainingSalary);
        this.splitContainer1.Panel1.Controls.Add(this.iosPanelControl1);
        this.splitContainer1.Panel1.Controls.Add(this.IOSPanelControl6);
        this.splitContainer1.Panel1.Controls.Add(this.cboTeamLeft);
        // 
        // splitContainer1.Panel2
        // 
        this.splitContainer1.Panel2.BackColor = System.Drawing.Color.Transparent;
        this.splitContainer1.Panel2.Controls.Add(this.lblRightTeamRemainingSalary);
        this.splitContainer1.Panel2.Controls.Add(this.IOSPanelControl8);
        this.splitContainer1.Panel2.Controls.Add(this.lblRightTeamSalary);
        this.splitContainer1.Panel2.Controls.Add(this.IOSPanelControl2);
        this.splitContainer1.Panel2.Controls.Add(this.cboTeamRight);
        this.splitContainer1.Size = new System.Drawing.Size(804, 554);
        this.splitContainer1.SplitterDistance = 402;
        this.splitContainer1.SplitterWidth = 1;
        this.splitContainer1.TabIndex = 0;
        // 
        // lblLeftTeamSalary
        // 
        this.lblLeftTeamSalary.AutoSize = true;
        this.lblLeftTeamSalary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.lblLeftTeamSalary.ForeColor = System.Drawing.Color.White;
        this.lblLeftTeamSalary.Location = new System.Drawing.Point(19, 62);
        this.lblLeftTeamSalary.Name = "lblLeftTeamSalary";
        this.lblLeftTeamSalary.Size = new System.Drawing.Size(108, 17);
        this.lblLeftTeamSalary.TabIndex = 40;
        this.lblLeftTeamSalary.Text = "Remaining cap:";
        // 
        // lblLeftTeamRemainingSalary
        // 
        this.lblLeftTeamRemainingSalary.AutoSize = true;
        this.lblLeftTeamRemainingSalary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.lblLeftTeamRemainingSalary.ForeColor = System.Drawing.Color.White;
        this.lblLeftTeamRemainingSalary.Location = new System.Drawing.Point(19, 39);
        this.lblLeftTeamRemainingSalary.Name = "lblLeftTeamRemainingSalary";
        this.lblLeftTeamRemainingSalary.Size = new System.Drawing.Size(94, 17);
        this.lblLeftTeamRemainingSalary.TabIndex = 39;
        this.lblLeftTeamRemainingSalary.Text = "Total salary:";
        // 
        // iosPanelControl1
        // 
        this.iosPanelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.iosPanelControl1.BackColor = System.Drawing.Color.White;
        this.iosPanelControl1.SetBorderColor(System.Drawing.Color.LightSteelBlue);
        this.iosPanelControl1.SetCardShape(BorderedPanel.CardShape.Minimal);
        this.iosPanelControl1.SetBorderHighlightColor(System.Drawing.Color.Black);
        this.iosPanelControl1.SetBorderWidth(1F);
        this.iosPanelControl1.Controls.Add(this.lstDraftPickLeft);
        this.iosPanelControl1.SetFillColor(System.Drawing.Color.Empty);
        this.iosPanelControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.iosPanelControl1.ForeColor = System.Drawing.Color.Black;
        this.iosPanelControl1.SetHeaderImage(null);
        this.iosPanelControl1.SetHeaderText("Left Draft Picks");
        this.iosPanelControl1.Location = new System.Drawing.Point(3, 414);
        this.iosPanelControl1.Name = "iosPanelControl1";
        this.iosPanelControl1.Padding = new System.Windows.Forms.Padding(5, 30, 5, 5);
        this.iosPanelControl1.SetShadowEnabled(false);
        this.iosPanelControl1.SetShadowOffset(5);
        this.iosPanelControl1.SetShadowColor(System.Drawing.Color.DarkGray);
        this.iosPanelControl1.SetRoundedCorners(false);
        this.iosPanelControl1.SetCornerRadius(3);
        this.iosPanelControl1.Size = new System.Drawing.Size(386, 129);
        this.iosPanelControl1.TabIndex = 38;
        // 
        // lstDraftPickLeft
        // 
        this.lstDraftPickLeft.CheckOnClick = true;
        this.lstDraftPickLeft.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lstDraftPickLeft.FormattingEnabled = true;
        this.lstDraftPickLeft.Location = new System.Drawing.Point(5, 30);
        this.lstDraftPickLeft.Name = "lstDraftPickLeft";
        this.lstDraftPickLeft.Size = new System.Drawing.Size(376, 94);
        this.lstDraftPickLeft.TabIndex = 0;
        // 
        // IOSPanelControl6
        // 
        this.IOSPanelControl6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.IOSPanelControl6.BackColor = System.Drawing.Color.White;
        this.IOSPanelControl6.SetBorderColor(System.Drawing.Color.LightSteelBlue);
        this.IOSPanelControl6.SetCardShape(BorderedPanel.CardShape.Minimal);
        this.IOSPanelControl6.SetBorderHighlightColor(System.Drawing.Color.Black);
        this.IOSPanelControl6.SetBorderWidth(1F);
        this.IOSPanelControl6.Controls.Add(this.lboTeam1);
        this.IOSPanelControl6.SetFillColor(System.Drawing.Color.Empty);
        this.IOSPanelControl6.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.IOSPanelControl6.ForeColor = System.Drawing.Color.Black;
        this.IOSPanelControl6.SetHeaderImage(null);
        this.IOSPanelControl6.SetHeaderText("Left Players");
        this.IOSPanelControl6.Location = new System.Drawing.Point(3, 82);
        this.IOSPanelControl6.Name = "IOSPanelControl6";
        this.IOSPanelControl6.Padding = new System.Windows.Forms.Padding(5, 30, 5, 5);
        this.IOSPanelControl6.SetShadowEnabled(false);
        this.IOSPanelControl6.SetShadowOffset(5);
        this.IOSPanelControl6.SetShadowColor(System.Drawing.Color.DarkGray);
        this.IOSPanelControl6.SetRoundedCorners(false);
        this.IOSPanelControl6.SetCornerRadius(3);
        this.IOSPanelControl6.Size = new System.Drawing.Size(386, 326);
        this.IOSPanelControl6.TabIndex = 37;
        // 
        // lboTeam1
        // 
        this.lboTeam1.CheckOnClick = true;
        this.lboTeam1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lboTeam1.FormattingEnabled = true;
        this.lboTeam1.Location = new System.Drawing.Point(5, 30);
        this.lboTeam1.Name = "lboTeam1";
        this.lboTeam1.Size = new System.Drawing.Size(376, 291);
        this.lboTeam1.TabIndex = 0;
        this.lboTeam1.SelectedIndexChanged += new System.EventHandler(this.lbo1_SelectedIndexChanged);
        // 
        // lblRightTeamRemainingSalary
        // 
        this.lblRightTeamRemainingSalary.AutoSize = true;
        this.lblRightTeamRemainingSalary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.lblRightTeamRemainingSalary.ForeColor = System.Drawing.Color.White;
        this.lblRightTeamRemainingSalary.Location = new System.Drawing.Point(23, 62);
        this.lblRightTeamRemainingSalary.Name = "lblRightTeamRemainingSalary";
        this.lblRightTeamRemainingSalary.Size = new System.Drawing.Size(97, 17);
        this.lblRightTeamRemainingSalary.TabIndex = 42;
        this.lblRightTeamRemainingSalary.Text = "Remaining cap:";
        // 
        // IOSPanelControl8
        // 
        this.IOSPanelControl8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
        | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.IOSPanelControl8.BackColor = System.Drawing.Color.White;
        this.IOSPanelControl8.SetBorderColor(System.Drawing.Color.LightSteelBlue);
        this.IOSPanelControl8.SetCardShape(BorderedPanel.CardShape.Minimal);
        this.IOSPanelControl8.SetBorderHighlightColor(System.Drawing.Color.Black);
        this.IOSPanelControl8.SetBorderWidth(1F);
        this.IOSPanelControl8.Controls.Add(this.lstDraftPickRight);
        this.IOSPanelControl8.SetFillColor(System.Drawing.Color.Empty);
        this.IOSPanelControl8.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.IOSPanelControl8.ForeColor = System.Drawing.Color.Black;
        this.IOSPanelControl8.SetHeaderImage(null);
        this.IOSPanelControl8.SetHeaderText("Right Draft Picks");
        this.IOSPanelControl8.Location = new System.Drawing.Point(3, 414);
        this.IOSPanelControl8.Name = "IOSPanelControl8";
        this.IOSPanelControl8.Padding = new System.Windows.Forms.Padding(5, 30, 5, 5);
        this.IOSPanelControl8.SetShadowEnabled(false);
        this.IOSPanelControl8.SetShadowOffset(5);
        this.IOSPanelControl8.SetShadowColor(System.Drawing.Color.DarkGray);
        this.IOSPanelControl8.SetRoundedCorners(false);
        this.IOSPanelControl8.SetCornerRadius(3);
        this.IOSPanelControl8.Size = new System.Drawing.Size(401, 129);
        this.IOSPanelControl8.TabIndex = 40;
        // 
        // lstDraftPickRight
        // 
        this.lstDraftPickRight.CheckOnClick = true;
        this.lstDraftPickRight.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lstDraftPickRight.FormattingEnabled = true;
        this.lstDraftPickRight.Location = new System.Drawing.Point(5, 30);
        this.lstDraftPickRight.Name = "lstDraftPickRight";
        this.lstDraftPickRight.Size = new System.Drawing.Size(391, 94);
        this.lstDraftPickRight.TabIndex = 0;
        // 
        // lblRightTeamSalary
        // 
        this.lblRightTeamSalary.AutoSize = true;
        this.lblRightTeamSalary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.lblRightTeamSalary.ForeColor = System.Drawing.Color.White;
        this.lblRightTeamSalary.Location = new System.Drawing.Point(23, 39);
        this.lblRightTeamSalary.Name = "lblRightTeamSalary";
        this.lblRightTeamSalary.Size = new System.Drawing.Size(94, 17);
        this.lblRightTeamSalary.TabIndex = 41;
        this.lblRightTeamSalary.Text = "Total salary:";
        // 
        // IOSPanelControl2
        // 
        this.IOSPanelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
        | System.Windows.Forms.AnchorStyles.Right)));
        this.IOSPanelControl2.BackColor = System.Drawing.Color.White;
        this.IOSPanelControl2.SetBorderColor(System.Drawing.Color.LightSteelBlue);
        this.IOSPanelControl2.SetCardShape(BorderedPanel.CardShape.Minimal);
        this.IOSPanelControl2.SetBorderHighlightColor(System.Drawing.Color.Black);
        this.IOSPanelControl2.SetBorderWidth(1F);
        this.IOSPanelControl2.Controls.Add(this.lboTeam2);
        this.IOSPanelControl2.SetFillColor(System.Drawing.Color.Empty);
        this.IOSPanelControl2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.IOSPanelControl2.ForeColor = System.Drawing.Color.Black;
        this.IOSPanelControl2.SetHeaderImage(null);
        this.IOSPanelControl2.SetHeaderText("Right Players");
        this.IOSPanelControl2.Location = new System.Drawing.Point(5, 82);
        this.IOSPanelControl2.Name = "IOSPanelControl2";
        this.IOSPanelControl2.Padding = new System.Windows.Forms.Padding(5, 30, 5, 5);
        this.IOSPanelControl2.SetShadowEnabled(false);
        this.IOSPanelControl2.SetShadowOffset(5);
        this.IOSPanelControl2.SetShadowColor(System.Drawing.Color.DarkGray);
        this.IOSPanelControl2.SetRoundedCorners(false);
        this.IOSPanelControl2.SetCornerRadius(3);
        this.IOSPanelControl2.Size = new System.Drawing.Size(401, 326);
        this.IOSPanelControl2.TabIndex = 39;
        // 
        // lboTeam2
        // 
        this.lboTeam2.CheckOnClick = true;
        this.lboTeam2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.lboTeam2.FormattingEnabled = true;
        this.lboTeam2.Location = new System.Drawing.Point(5, 30);
        this.lboTeam2.Name = "lboTeam2";
        this.lboTeam2.Size = new System.Drawing.Size(391, 291);
        this.lboTeam2.TabIndex = 0;
        this.lboTeam2.SelectedIndexChanged += new System.EventHandler(this.lbo2_SelectedIndexChanged);
        // 
        // TradeControl
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.BackgroundImage = ImageResources.FormBackgroundImage();
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.Controls.Add(this.splitContainer1);
        this.Controls.Add(this.panel1);
        this.DoubleBuffered = true;
        this.Name = "FreeAgencyPlayerTrade";
        this.Size = new System.Drawing.Size(804, 594);
        this.Load += new System.EventHandler(this.TradeControl_Load);
        this.panel1.ResumeLayout(false);
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel1.PerformLayout();
        this.splitContainer1.Panel2.ResumeLayout(false);
        this.splitContainer1.Panel2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
        this.splitContainer1.ResumeLayout(false);
        this.iosPanelControl1.ResumeLayout(false);
        this.IOSPanelControl6.ResumeLayout(false);
        this.IOSPanelControl8.ResumeLayout(false);
        this.IOSPanelControl2.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion
    
    private System.Windows.Forms.Button btnExit;
    private System.Windows.Forms.Button btnBack;
    private Splitter splitter1;
    private ComboBox cboTeamLeft;
    private ComboBox cboTeamRight;
    private Button btnBreakdown;
    private Panel panel1;
    private SplitContainer splitContainer1;
    private BorderedPanel iosPanelControl1;
    private Label lblLeftTeamSalary;
    private Label lblLeftTeamRemainingSalary;
    private BorderedPanel IOSPanelControl6;
    private CheckedListBox lboTeam2;
    private CheckedListBox lboTeam1;
    private BorderedPanel IOSPanelControl2;
    private Label lblRightTeamRemainingSalary;
    private CheckedListBox lstDraftPickLeft;
    private Label lblRightTeamSalary;
    private BorderedPanel IOSPanelControl8;
    private CheckedListBox lstDraftPickRight;
}
