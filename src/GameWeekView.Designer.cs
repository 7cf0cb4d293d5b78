partial class GameWeekView
{
    private int selectedWeek = 0;
    private System.Windows.Forms.Panel headerPanel;
    private System.Windows.Forms.Splitter headerSplitter;
    private System.Windows.Forms.Button refreshButton;

    private System.Windows.Forms.Label titleLabel;
    private System.Windows.Forms.SplitContainer splitContainer;
    private System.Windows.Forms.TreeView weekTree;
    private System.Windows.Forms.FlowLayoutPanel gamesPanel;
    private System.Windows.Forms.Label defensivePlayerLabel;
    private System.Windows.Forms.Label offensivePlayerLabel;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;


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
        System.GC.SuppressFinalize(this);
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.headerPanel = new System.Windows.Forms.Panel();
        this.defensivePlayerLabel = new System.Windows.Forms.Label();
        this.offensivePlayerLabel = new System.Windows.Forms.Label();
        this.headerSplitter = new System.Windows.Forms.Splitter();
        this.refreshButton = new System.Windows.Forms.Button();
        this.titleLabel = new System.Windows.Forms.Label();
        this.splitContainer = new System.Windows.Forms.SplitContainer();
        this.weekTree = new System.Windows.Forms.TreeView();
        this.gamesPanel = new System.Windows.Forms.FlowLayoutPanel();
        this.headerPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
        this.splitContainer.Panel1.SuspendLayout();
        this.splitContainer.Panel2.SuspendLayout();
        this.splitContainer.SuspendLayout();
        this.SuspendLayout();
        // 
        // gb
        // 
        this.headerPanel.BackColor = System.Drawing.Color.White;
        this.headerPanel.Controls.Add(this.defensivePlayerLabel);
        this.headerPanel.Controls.Add(this.offensivePlayerLabel);
        this.headerPanel.Controls.Add(this.headerSplitter);
        this.headerPanel.Controls.Add(this.refreshButton);
        this.headerPanel.Controls.Add(this.titleLabel);
        this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
        this.headerPanel.Location = new System.Drawing.Point(0, 0);
        this.headerPanel.Name = "gb";
        this.headerPanel.Size = new System.Drawing.Size(600, 53);
        this.headerPanel.TabIndex = 17;
        // 
        // va
        // 
        this.defensivePlayerLabel.AutoSize = true;
        this.defensivePlayerLabel.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.defensivePlayerLabel.ForeColor = System.Drawing.Color.Black;
        this.defensivePlayerLabel.Location = new System.Drawing.Point(200, 31);
        this.defensivePlayerLabel.Name = "va";
        this.defensivePlayerLabel.Size = new System.Drawing.Size(41, 15);
        this.defensivePlayerLabel.TabIndex = 36;
        this.defensivePlayerLabel.Text = "label2";
        // 
        // kt
        // 
        this.offensivePlayerLabel.AutoSize = true;
        this.offensivePlayerLabel.Font = new System.Drawing.Font("Arial", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.offensivePlayerLabel.ForeColor = System.Drawing.Color.Black;
        this.offensivePlayerLabel.Location = new System.Drawing.Point(200, 8);
        this.offensivePlayerLabel.Name = "kt";
        this.offensivePlayerLabel.Size = new System.Drawing.Size(41, 15);
        this.offensivePlayerLabel.TabIndex = 35;
        this.offensivePlayerLabel.Text = "label2";
        // 
        // ok
        // 
        this.headerSplitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.headerSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.headerSplitter.Location = new System.Drawing.Point(0, 51);
        this.headerSplitter.Name = "ok";
        this.headerSplitter.Size = new System.Drawing.Size(600, 2);
        this.headerSplitter.TabIndex = 34;
        this.headerSplitter.TabStop = false;
        // 
        // tp
        // 
        this.refreshButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.refreshButton.BackColor = System.Drawing.SystemColors.Control;
        this.refreshButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.refreshButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.refreshButton.Location = new System.Drawing.Point(520, 8);
        this.refreshButton.Name = "tp";
        this.refreshButton.Size = new System.Drawing.Size(72, 27);
        this.refreshButton.TabIndex = 22;
        this.refreshButton.Text = "Refresh";
        this.refreshButton.UseVisualStyleBackColor = false;
        this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
        // 
        // o9
        // 
        this.titleLabel.Font = new System.Drawing.Font("Arial", 14.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.titleLabel.ForeColor = System.Drawing.Color.Black;
        this.titleLabel.Location = new System.Drawing.Point(8, 8);
        this.titleLabel.Name = "o9";
        this.titleLabel.Size = new System.Drawing.Size(186, 36);
        this.titleLabel.TabIndex = 20;
        this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // w9
        // 
        this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.splitContainer.Location = new System.Drawing.Point(0, 53);
        this.splitContainer.Name = "w9";
        // 
        // w9.Panel1
        // 
        this.splitContainer.Panel1.Controls.Add(this.weekTree);
        // 
        // w9.Panel2
        // 
        this.splitContainer.Panel2.Controls.Add(this.gamesPanel);
        this.splitContainer.Size = new System.Drawing.Size(600, 387);
        this.splitContainer.SplitterDistance = 103;
        this.splitContainer.SplitterWidth = 1;
        this.splitContainer.TabIndex = 18;
        // 
        // zh
        // 
        this.weekTree.BackColor = System.Drawing.Color.WhiteSmoke;
        this.weekTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.weekTree.Dock = System.Windows.Forms.DockStyle.Fill;
        this.weekTree.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.weekTree.ForeColor = System.Drawing.Color.Black;
        this.weekTree.FullRowSelect = true;
        this.weekTree.HideSelection = false;
        this.weekTree.HotTracking = true;
        this.weekTree.Indent = 5;
        this.weekTree.ItemHeight = 18;
        this.weekTree.Location = new System.Drawing.Point(0, 0);
        this.weekTree.Name = "zh";
        this.weekTree.Size = new System.Drawing.Size(103, 387);
        this.weekTree.TabIndex = 4;
        this.weekTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.weekTree_AfterSelect);
        // 
        // s4
        // 
        this.gamesPanel.AutoScroll = true;
        this.gamesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gamesPanel.Location = new System.Drawing.Point(0, 0);
        this.gamesPanel.Margin = new System.Windows.Forms.Padding(1);
        this.gamesPanel.Name = "s4";
        this.gamesPanel.Size = new System.Drawing.Size(496, 387);
        this.gamesPanel.TabIndex = 0;
        this.gamesPanel.MouseEnter += new System.EventHandler(this.gamesPanel_MouseEnter);
        // 
        // sos_smm
        // 
        this.BackColor = System.Drawing.Color.Silver;
        this.Controls.Add(this.splitContainer);
        this.Controls.Add(this.headerPanel);
        this.DoubleBuffered = true;
        this.ForeColor = System.Drawing.Color.Black;
        this.Name = "sos_smm";
        this.Size = new System.Drawing.Size(600, 440);
        this.Load += new System.EventHandler(this.GameWeekView_Load);
        this.EnabledChanged += new System.EventHandler(this.GameWeekView_EnabledChanged);
        this.headerPanel.ResumeLayout(false);
        this.headerPanel.PerformLayout();
        this.splitContainer.Panel1.ResumeLayout(false);
        this.splitContainer.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
        this.splitContainer.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion
}
