/*
 * Asks for the chosen team's password and logs that team in when the typed text matches exactly,
 * using an ordinal, case-sensitive comparison. OK, a wrong password and Cancel each log out every
 * team in the league first, so after any button at most one team is logged in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

public sealed class TeamPasswordDialog : DraggableForm
{
	private System.ComponentModel.Container components;
	private Label passwordLabel;
	private Button cancelButton;
	private TextBox passwordTextBox;
	private Button okButton;
	private Team selectedTeam;
	public TeamPasswordDialog(Team team)
	{
		InitializeComponent();
		selectedTeam = team;
	}
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
		GC.SuppressFinalize(this);
	}
	private void InitializeComponent()
	{
		passwordLabel = new Label();
		cancelButton = new Button();
		okButton = new Button();
		passwordTextBox = new TextBox();
		SuspendLayout();
		passwordLabel.BackColor = Color.Transparent;
		passwordLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		passwordLabel.ForeColor = Color.White;
		passwordLabel.Location = new System.Drawing.Point(12, 10);
		passwordLabel.Name = StringTable.efe(805503004);
		passwordLabel.Size = new System.Drawing.Size(102, 21);
		passwordLabel.TabIndex = 3;
		passwordLabel.Text = StringTable.efe(805511030);
		passwordLabel.TextAlign = ContentAlignment.MiddleLeft;
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.FlatStyle = FlatStyle.System;
		cancelButton.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		cancelButton.Location = new System.Drawing.Point(55, 49);
		cancelButton.Name = StringTable.efe(805506163);
		cancelButton.Size = new System.Drawing.Size(75, 26);
		cancelButton.TabIndex = 2;
		cancelButton.Text = StringTable.efe(805510403);
		cancelButton.UseVisualStyleBackColor = false;
		cancelButton.Click += new System.EventHandler(CancelButtonClick);
		okButton.DialogResult = DialogResult.OK;
		okButton.FlatStyle = FlatStyle.System;
		okButton.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		okButton.Location = new System.Drawing.Point(135, 49);
		okButton.Name = StringTable.efe(805506968);
		okButton.Size = new System.Drawing.Size(75, 26);
		okButton.TabIndex = 1;
		okButton.Text = StringTable.efe(805511014);
		okButton.UseVisualStyleBackColor = false;
		okButton.Click += new System.EventHandler(OkButtonClick);
		passwordTextBox.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		passwordTextBox.Location = new System.Drawing.Point(120, 8);
		passwordTextBox.Name = StringTable.efe(805510994);
		passwordTextBox.PasswordChar = '*';
		passwordTextBox.Size = new System.Drawing.Size(160, 24);
		passwordTextBox.TabIndex = 0;
		passwordTextBox.WordWrap = false;
		AcceptButton = okButton;
		BackColor = SystemColors.Control;
		BackgroundImage = ImageResources.FormBackgroundImage();
		BackgroundImageLayout = ImageLayout.Center;
		CancelButton = cancelButton;
		ClientSize = new System.Drawing.Size(292, 87);
		ControlBox = false;
		Controls.Add(passwordTextBox);
		Controls.Add(okButton);
		Controls.Add(cancelButton);
		Controls.Add(passwordLabel);
		Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f);
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = StringTable.efe(805485541);
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = StringTable.efe(805485515);
		Activated += new System.EventHandler(DialogActivated);
		ResumeLayout(false);
		PerformLayout();
	}
	/// <summary>
	/// OK closes the dialog through its DialogResult once the message box is dismissed, whichever
	/// branch runs.
	/// </summary>
	private void OkButtonClick(object sender, EventArgs e)
	{
		if (passwordTextBox.Text.Equals(selectedTeam.TeamPassword, StringComparison.Ordinal))
		{
			foreach (Team t in SessionState.CurrentLeague.GetTeams())
			{
				t.LoggedIn = false;
			}
			MessageBox.Show(StringTable.efe(805510787));
			selectedTeam.LoggedIn = true;
		}
		else
		{
			foreach (Team t in SessionState.CurrentLeague.GetTeams())
			{
				t.LoggedIn = false;
			}
			MessageBox.Show(StringTable.efe(805510891));
			selectedTeam.LoggedIn = false;
		}
	}
	private void CancelButtonClick(object sender, EventArgs e)
	{
		foreach (Team t in SessionState.CurrentLeague.GetTeams())
		{
			t.LoggedIn = false;
		}
		Close();
	}
	/// <summary>
	/// Activated fires each time the dialog gains focus, which puts the caret back in the password
	/// box.
	/// </summary>
	private void DialogActivated(object sender, EventArgs e)
	{
		passwordTextBox.Focus();
	}
}
