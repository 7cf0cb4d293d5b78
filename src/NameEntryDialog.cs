/// <summary>
/// Collects a league name. On OK, a non-empty name is stored in SessionState and on the current
/// league, then that league's folders are created and its default files synced. Cancel adds nothing
/// beyond closing through its DialogResult.
/// </summary>
public sealed class NameEntryDialog : DraggableForm {
	private System.ComponentModel.Container components = null;
	private System.Windows.Forms.Label leagueNameLabel;
	private System.Windows.Forms.Button cancelButton;
	private System.Windows.Forms.TextBox leagueNameTextBox;
	private System.Windows.Forms.Button okButton;
	public NameEntryDialog() {
		InitializeComponent();
	}
	protected override void Dispose(bool disposing) {
		if (disposing&&components!=null) {
			components.Dispose();
		}

		base.Dispose(disposing);
		System.GC.SuppressFinalize(this);
	}
	private void InitializeComponent() {
		leagueNameLabel=new System.Windows.Forms.Label();
		cancelButton=new System.Windows.Forms.Button();
		okButton=new System.Windows.Forms.Button();
		leagueNameTextBox=new System.Windows.Forms.TextBox();
		SuspendLayout();
		leagueNameLabel.BackColor=System.Drawing.Color.Transparent;
		leagueNameLabel.Font=new System.Drawing.Font(StringTable.Get(805504744),8.25f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)0));
		leagueNameLabel.ForeColor=System.Drawing.Color.White;
		leagueNameLabel.Location=new System.Drawing.Point(12,8);
		leagueNameLabel.Name=StringTable.Get(805503004);
		leagueNameLabel.Size=new System.Drawing.Size(119,21);
		leagueNameLabel.TabIndex=0;
		leagueNameLabel.Text=StringTable.Get(805477890);
		leagueNameLabel.TextAlign=System.Drawing.ContentAlignment.MiddleLeft;
		cancelButton.DialogResult=System.Windows.Forms.DialogResult.Cancel;
		cancelButton.FlatStyle=System.Windows.Forms.FlatStyle.System;
		cancelButton.Font=new System.Drawing.Font(StringTable.Get(805504744),8.25f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)0));
		cancelButton.Location=new System.Drawing.Point(56,40);
		cancelButton.Name=StringTable.Get(805506163);
		cancelButton.Size=new System.Drawing.Size(75,26);
		cancelButton.TabIndex=4;
		cancelButton.Text=StringTable.Get(805510403);
		cancelButton.UseVisualStyleBackColor=false;
		cancelButton.Click+=new System.EventHandler(CancelButton_Click);
		okButton.DialogResult=System.Windows.Forms.DialogResult.OK;
		okButton.FlatStyle=System.Windows.Forms.FlatStyle.System;
		okButton.Font=new System.Drawing.Font(StringTable.Get(805504744),8.25f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)0));
		okButton.Location=new System.Drawing.Point(136,40);
		okButton.Name=StringTable.Get(805506968);
		okButton.Size=new System.Drawing.Size(75,26);
		okButton.TabIndex=5;
		okButton.Text=StringTable.Get(805506715);
		okButton.UseVisualStyleBackColor=false;
		okButton.Click+=new System.EventHandler(OkButton_Click);
		leagueNameTextBox.Font=new System.Drawing.Font(StringTable.Get(805504744),8.25f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)0));
		leagueNameTextBox.Location=new System.Drawing.Point(136,7);
		leagueNameTextBox.Name=StringTable.Get(805510994);
		leagueNameTextBox.Size=new System.Drawing.Size(143,21);
		leagueNameTextBox.TabIndex=6;
		leagueNameTextBox.WordWrap=false;
		AcceptButton=okButton;
		BackColor=System.Drawing.SystemColors.Control;
		BackgroundImage=ImageResources.FormBackgroundImage();
		BackgroundImageLayout=System.Windows.Forms.ImageLayout.Center;
		CancelButton=cancelButton;
		ClientSize=new System.Drawing.Size(291,83);
		ControlBox=false;
		Controls.Add(leagueNameTextBox);
		Controls.Add(okButton);
		Controls.Add(cancelButton);
		Controls.Add(leagueNameLabel);
		Font=new System.Drawing.Font(StringTable.Get(805504744),8.25f);
		FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		MaximizeBox=false;
		MinimizeBox=false;
		Name=StringTable.Get(805477995);
		ShowInTaskbar=false;
		StartPosition=System.Windows.Forms.FormStartPosition.CenterParent;
		Text=StringTable.Get(805477980);
		Activated+=new System.EventHandler(NameEntryDialog_Activated);
		ResumeLayout(false);
		PerformLayout();
	}
	private void OkButton_Click(object sender,System.EventArgs e) {
		if (leagueNameTextBox.Text.Length==0) {
			System.Windows.Forms.MessageBox.Show(StringTable.Get(805476792));
			// This replaces the button's OK result, so the dialog stays open for another try.
			DialogResult=System.Windows.Forms.DialogResult.None;
			return;
		}

		SessionState.LeagueName=leagueNameTextBox.Text;
		SessionState.CurrentLeague.SetLeagueName(leagueNameTextBox.Text);
		// This reads the name stored above, so that assignment must come first.
		GameDataUtilities.CreateLeagueFolders(SessionState.LeagueName);
		GameDataUtilities.SyncDefaultFilesIntoFolder(SessionState.LeagueName);
	}
	private void CancelButton_Click(object sender,System.EventArgs e) {
	}
	private void NameEntryDialog_Activated(object sender,System.EventArgs e) {
		leagueNameTextBox.Focus();
	}
}
