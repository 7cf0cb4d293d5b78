/*
 * Dialog that pits two teams of the current league against each other in an exhibition game. Load
 * binds both combo boxes to the league's teams sorted by TeamID. Go rejects identical picks, then
 * builds an exhibition Game, adds it to the league's first schedule and simulates it. The result
 * is shown in a modal summary form.
 */
using System;
using System.Windows.Forms;
using PFS;

public sealed class ExhibitionGameForm : DraggableForm
{
	private System.Windows.Forms.ComboBox cmbHomeTeam;
	private System.Windows.Forms.Button cmdGo;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.ComboBox cmbAwayTeam;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.Button cmdCancel;
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	public ExhibitionGameForm()
	{
		//
		// Required for Windows Form Designer support
		//
		InitializeComponent();
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		cmbHomeTeam = new System.Windows.Forms.ComboBox();
		cmdGo = new System.Windows.Forms.Button();
		label1 = new System.Windows.Forms.Label();
		cmbAwayTeam = new System.Windows.Forms.ComboBox();
		label2 = new System.Windows.Forms.Label();
		cmdCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// cmbHomeTeam
		// 
		cmbHomeTeam.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
		cmbHomeTeam.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		cmbHomeTeam.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		cmbHomeTeam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbHomeTeam.Font = new System.Drawing.Font("Tahoma", 8.25F);
		cmbHomeTeam.FormattingEnabled = true;
		cmbHomeTeam.Location = new System.Drawing.Point(130, 46);
		cmbHomeTeam.Name = "cmbHomeTeam";
		cmbHomeTeam.Size = new System.Drawing.Size(183, 25);
		cmbHomeTeam.TabIndex = 29;
		// 
		// cmdGo
		// 
		cmdGo.FlatStyle = System.Windows.Forms.FlatStyle.System;
		cmdGo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		cmdGo.Location = new System.Drawing.Point(328, 128);
		cmdGo.Name = "cmdGo";
		cmdGo.Size = new System.Drawing.Size(108, 31);
		cmdGo.TabIndex = 28;
		cmdGo.Text = "Go!";
		cmdGo.UseVisualStyleBackColor = false;
		cmdGo.Click += new System.EventHandler(this.cmdGo_Click);
		// 
		// label1
		// 
		label1.BackColor = System.Drawing.Color.Transparent;
		label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		label1.ForeColor = System.Drawing.Color.White;
		label1.Location = new System.Drawing.Point(19, 48);
		label1.Name = "label1";
		label1.Size = new System.Drawing.Size(105, 21);
		label1.TabIndex = 27;
		label1.Text = "Home Team";
		label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cmbAwayTeam
		// 
		cmbAwayTeam.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
		cmbAwayTeam.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
		cmbAwayTeam.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
		cmbAwayTeam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cmbAwayTeam.Font = new System.Drawing.Font("Tahoma", 8.25F);
		cmbAwayTeam.FormattingEnabled = true;
		cmbAwayTeam.Location = new System.Drawing.Point(449, 46);
		cmbAwayTeam.Name = "cmbAwayTeam";
		cmbAwayTeam.Size = new System.Drawing.Size(183, 25);
		cmbAwayTeam.TabIndex = 31;
		// 
		// label2
		// 
		label2.BackColor = System.Drawing.Color.Transparent;
		label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		label2.ForeColor = System.Drawing.Color.White;
		label2.Location = new System.Drawing.Point(338, 48);
		label2.Name = "label2";
		label2.Size = new System.Drawing.Size(105, 21);
		label2.TabIndex = 30;
		label2.Text = "Away Team";
		label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// cmdCancel
		// 
		cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
		cmdCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		cmdCancel.Location = new System.Drawing.Point(214, 128);
		cmdCancel.Name = "cmdCancel";
		cmdCancel.Size = new System.Drawing.Size(108, 31);
		cmdCancel.TabIndex = 32;
		cmdCancel.Text = "Cancel";
		cmdCancel.UseVisualStyleBackColor = false;
		cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
		// 
		// ExhibitionGameForm
		// 
		this.BackColor = System.Drawing.SystemColors.Control;
		this.BackgroundImage = ImageResources.FormBackgroundImage();
		this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
		this.ClientSize = new System.Drawing.Size(650, 201);
		this.Controls.Add(this.cmdCancel);
		this.Controls.Add(this.cmbAwayTeam);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.cmbHomeTeam);
		this.Controls.Add(this.cmdGo);
		this.Controls.Add(this.label1);
		this.Font = new System.Drawing.Font("Tahoma", 8.25F);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frmAdvSearch";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Advanced Search";
		this.Load += new System.EventHandler(this.ExhibitionGameForm_Load);
		this.ResumeLayout(false);

	}
	#endregion

	#region Private Event Methods
	/// <summary>
	/// Both combos show each team's Display text and carry its TeamID as value.
	/// </summary>
	private void ExhibitionGameForm_Load(object sender, EventArgs e)
	{
		//Bind team combos
		cmbHomeTeam.DisplayMember = "Display";
		cmbHomeTeam.ValueMember = "TeamID";
		cmbHomeTeam.DataSource = SessionState.CurrentLeague.GetTeamsSorted("TeamID");
		// The defaults are the first and second teams, so the initial pair differs. Items[1] needs
		// at least two teams in the league.
		cmbHomeTeam.SelectedItem = cmbHomeTeam.Items[0];

		cmbAwayTeam.DisplayMember = "Display";
		cmbAwayTeam.ValueMember = "TeamID";
		cmbAwayTeam.DataSource = SessionState.CurrentLeague.GetTeamsSorted("TeamID");
		cmbAwayTeam.SelectedItem = cmbAwayTeam.Items[1];
	}
	private void cmdGo_Click(object sender, EventArgs e)
	{
		// The selected items are the bound Team objects themselves, so a direct cast is enough.
		Team HomeTeam = (Team)cmbHomeTeam.SelectedItem;
		Team AwayTeam = (Team)cmbAwayTeam.SelectedItem;
		
		// Teams are compared by TeamID, not by reference.
		if(HomeTeam.TeamID==AwayTeam.TeamID)
		{
			MessageBox.Show("The home and away team cannot be the same.");
			return;
		}
		
		Game NewGame = new Game();
		NewGame.HomeTeamID=HomeTeam.TeamID;
		NewGame.AwayTeamID=AwayTeam.TeamID;
		NewGame.GameType = Enums.GameType.Exhibition;
		// The week is two past what ProcessWeek returns; if it returns 3, the game gets week 5.
		NewGame.WeekNumber = SessionState.CurrentLeague.ProcessWeek()+2;

		// The game joins the first schedule before simulation, so its results sit in the league
		// data.
		SessionState.CurrentLeague.FindFirstSchedule().GetGames().Add(NewGame);
		PlaySimulator.SimulateGame(NewGame);

		GameSummaryForm frmSimGame = new GameSummaryForm(NewGame);
		frmSimGame.ShowDialog(this);
		// ShowDialog does not dispose the form on close, so it is disposed here.
		frmSimGame.Dispose();
	}
	private void cmdCancel_Click(object sender, EventArgs e)
	{
		
	}
	#endregion
}
