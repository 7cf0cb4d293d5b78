/*
 * Edits one team as a row of boxes: the constructor copies the team's fields into the boxes,
 * ValidationError checks the edited values and the league's state, and SaveTeam writes the boxes
 * back only when that check returns an empty string. The password box starts empty, so leaving it
 * blank keeps the stored password. Whether the league is unlocked decides which boxes can be
 * edited and whether the row can pass validation at all.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;

public sealed class TeamEditorRow : UserControl
{
	private Team currentTeam;
	private TextBox passwordTextBox;
	private TextBox aimTextBox;
	private TextBox emailTextBox;
	private TextBox ownerTextBox;
	private CheckBox cpuCheckBox;
	private TextBox abbreviationTextBox;
	private TextBox mascotTextBox;
	private TextBox cityTextBox;
	private System.ComponentModel.Container components;
	public TeamEditorRow(Team team)
	{
		InitializeComponent();
		SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
		SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
		SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
		currentTeam = team;
		LoadTeam();
	}
	private void LoadTeam()
	{
		cpuCheckBox.Checked = currentTeam.CPURun;
		abbreviationTextBox.Text = currentTeam.Abbreviation;
		cityTextBox.Text = currentTeam.City;
		mascotTextBox.Text = currentTeam.Mascot;
		ownerTextBox.Text = currentTeam.TeamOwner;
		aimTextBox.Text = currentTeam.TeamAIM;
		emailTextBox.Text = currentTeam.TeamEmail;
		// The owner, email, AIM and password boxes stay editable even when IsUnlocked() is false. Only
		// these four fields are locked.
		abbreviationTextBox.Enabled = cityTextBox.Enabled = mascotTextBox.Enabled = cpuCheckBox.Enabled = SessionState.CurrentLeague.IsUnlocked();
	}
	/// <summary>
	/// Returns an empty string when the row may be saved, otherwise a single message. The password
	/// check runs before the required-field check, so a row that fails both reports only the
	/// password message.
	/// </summary>
	public string ValidationError()
	{
		if (SessionState.CurrentLeague.IsUnlocked() == true)
		{
			// A password is needed only when all four hold: the league is online, the CPU box is
			// unchecked, no password is typed, and none is stored. For example, unchecking CPU on
			// a team whose stored password is "x" passes with a blank box.
			if (cpuCheckBox.Checked == false && passwordTextBox.Text.Length == 0 && SessionState.CurrentLeague.GetLeagueType() == Enums.LeagueType.Online &&
				currentTeam.TeamPassword.Length == 0)
			{
				return StringTable.efe(805484878) + currentTeam.Mascot;
			}
			if (mascotTextBox.Text.Length == 0 || cityTextBox.Text.Length == 0 || abbreviationTextBox.Text.Length == 0)
			{
				return StringTable.efe(805484709);
			}
			return string.Empty;
		}
		else
		{
			// When IsUnlocked() is false, every row reports this same error, so nothing can be saved.
			return StringTable.efe(805484773);
		}
	}
	public void SaveTeam()
	{
		// SaveTeam runs the validation again itself, so calling it on an invalid row changes
		// nothing and shows nothing.
		if (ValidationError() == string.Empty)
		{
			currentTeam.CPURun = cpuCheckBox.Checked;
			currentTeam.Abbreviation = abbreviationTextBox.Text;
			currentTeam.City = cityTextBox.Text;
			currentTeam.Mascot = mascotTextBox.Text;
			currentTeam.TeamOwner = ownerTextBox.Text;
			currentTeam.TeamEmail = emailTextBox.Text;
			currentTeam.TeamAIM = aimTextBox.Text;
			if (passwordTextBox.Text.Length > 0)	//Prevent the password from being overwritten by a blank
			{
				currentTeam.TeamPassword = passwordTextBox.Text;
			}
			// This runs once per saved row. The panel's save calls Save() again after the loop.
			SessionState.CurrentLeague.Save();
		}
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
		passwordTextBox = new TextBox();
		aimTextBox = new TextBox();
		emailTextBox = new TextBox();
		ownerTextBox = new TextBox();
		cpuCheckBox = new CheckBox();
		abbreviationTextBox = new TextBox();
		mascotTextBox = new TextBox();
		cityTextBox = new TextBox();
		SuspendLayout();
		passwordTextBox.Location = new System.Drawing.Point(758, 5);
		passwordTextBox.Name = StringTable.efe(805485817);
		passwordTextBox.PasswordChar = '*';
		passwordTextBox.Size = new System.Drawing.Size(111, 22);
		passwordTextBox.TabIndex = 183;
		passwordTextBox.UseSystemPasswordChar = true;
		aimTextBox.Location = new System.Drawing.Point(641, 5);
		aimTextBox.Name = StringTable.efe(805485778);
		aimTextBox.Size = new System.Drawing.Size(111, 22);
		aimTextBox.TabIndex = 182;
		emailTextBox.Location = new System.Drawing.Point(446, 5);
		emailTextBox.Name = StringTable.efe(805485765);
		emailTextBox.Size = new System.Drawing.Size(189, 22);
		emailTextBox.TabIndex = 181;
		ownerTextBox.Location = new System.Drawing.Point(287, 5);
		ownerTextBox.Name = StringTable.efe(805485622);
		ownerTextBox.Size = new System.Drawing.Size(153, 22);
		ownerTextBox.TabIndex = 180;
		cpuCheckBox.AutoSize = true;
		cpuCheckBox.BackColor = Color.Transparent;
		cpuCheckBox.Location = new System.Drawing.Point(885, 8);
		cpuCheckBox.Name = StringTable.efe(805485679);
		cpuCheckBox.Size = new System.Drawing.Size(18, 17);
		cpuCheckBox.TabIndex = 176;
		cpuCheckBox.UseVisualStyleBackColor = false;
		abbreviationTextBox.Location = new System.Drawing.Point(236, 5);
		abbreviationTextBox.MaxLength = 3;
		abbreviationTextBox.Name = StringTable.efe(805486526);
		abbreviationTextBox.Size = new System.Drawing.Size(45, 22);
		abbreviationTextBox.TabIndex = 179;
		mascotTextBox.Location = new System.Drawing.Point(125, 5);
		mascotTextBox.Name = StringTable.efe(805486467);
		mascotTextBox.Size = new System.Drawing.Size(105, 22);
		mascotTextBox.TabIndex = 178;
		cityTextBox.Location = new System.Drawing.Point(3, 5);
		cityTextBox.Name = StringTable.efe(805486552);
		cityTextBox.Size = new System.Drawing.Size(116, 22);
		cityTextBox.TabIndex = 177;
		BackColor = Color.White;
		Controls.Add(passwordTextBox);
		Controls.Add(aimTextBox);
		Controls.Add(emailTextBox);
		Controls.Add(ownerTextBox);
		Controls.Add(cpuCheckBox);
		Controls.Add(abbreviationTextBox);
		Controls.Add(mascotTextBox);
		Controls.Add(cityTextBox);
		DoubleBuffered = true;
		Name = StringTable.efe(805484744);
		Size = new System.Drawing.Size(917, 31);
		ResumeLayout(false);
		PerformLayout();
	}
}
