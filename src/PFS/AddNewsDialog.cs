/*
 * Collects a header line and body text for one team and, when Send is pressed, turns them into a
 * NewsMessage of type TeamNews stamped with the current local time. That message is appended to
 * the team's NewsArticles. The constructor builds the controls first, then looks the team up by id
 * in SessionState.CurrentLeague and keeps it in t for the Send handler. Send refuses empty fields
 * with a message box and keeps the form open, while Quit closes without adding anything.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using PFS;
using static PFS.Enums;

namespace PFS
{
	/// <summary>
	/// New team news article form.
	/// </summary>
	public sealed class AddNewsDialog : DraggableForm
	{
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.Button btnQuit;
		/// <summary>
		/// FormInit never assigns this, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblHeaderC;
		private System.Windows.Forms.TextBox txtType;
		private System.Windows.Forms.Label lbl1;
		private System.Windows.Forms.Label lbl2;
		private System.Windows.Forms.TextBox txtMessage;
		/// <summary>
		/// Team resolved once in the constructor; btnSend_Click reads its TeamID and appends to its
		/// NewsArticles.
		/// </summary>
		Team t;

		public AddNewsDialog(int teamid) : base()
		{
			// The controls must exist before anything else touches the form, so FormInit runs
			// ahead of the team lookup.
			FormInit();
			t = SessionState.CurrentLeague.GetTeamById(teamid);
		}
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
			GC.SuppressFinalize(this);
		}
		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void FormInit()
		{
			this.btnSend = new System.Windows.Forms.Button();
			this.btnQuit = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtType = new System.Windows.Forms.TextBox();
			this.lbl2 = new System.Windows.Forms.Label();
			this.lbl1 = new System.Windows.Forms.Label();
			this.txtMessage = new System.Windows.Forms.TextBox();
			this.lblHeaderC = new System.Windows.Forms.Label();
			// Layout of the panel and the form is held until the ResumeLayout calls at the end of
			// FormInit, so the property changes below do not each trigger a layout pass.
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnSend
			// 
			this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.System;
			// The font family name comes from StringTable; every font set in this form uses that
			// same family.
			this.btnSend.Font = new System.Drawing.Font(StringTable.GetString(805504744), 8.25F);
			this.btnSend.Location = new System.Drawing.Point(648, 40);
			this.btnSend.Name = StringTable.GetString(805506733);
			this.btnSend.Size = new System.Drawing.Size(75, 24);
			this.btnSend.TabIndex = 1;
			this.btnSend.Text = StringTable.GetString(805481551);
			this.btnSend.UseVisualStyleBackColor = false;
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// btnQuit
			// 
			this.btnQuit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnQuit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnQuit.Font = new System.Drawing.Font(StringTable.GetString(805504744), 8.25F);
			// Quit sits at the top right (y 8) with Send below it (y 40), both to the right of the
			// panel, which ends at x 640.
			this.btnQuit.Location = new System.Drawing.Point(648, 8);
			this.btnQuit.Name = StringTable.GetString(805535041);
			this.btnQuit.Size = new System.Drawing.Size(75, 24);
			this.btnQuit.TabIndex = 2;
			this.btnQuit.Text = StringTable.GetString(805510403);
			this.btnQuit.UseVisualStyleBackColor = false;
			this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.Controls.Add(this.txtType);
			this.panel1.Controls.Add(this.lbl2);
			this.panel1.Controls.Add(this.lbl1);
			this.panel1.Controls.Add(this.txtMessage);
			this.panel1.Controls.Add(this.lblHeaderC);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = StringTable.GetString(805527323);
			this.panel1.Size = new System.Drawing.Size(632, 336);
			this.panel1.TabIndex = 0;
			// 
			// txtType
			// 
			this.txtType.Font = new System.Drawing.Font(StringTable.GetString(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtType.Location = new System.Drawing.Point(85, 48);
			// Header text is capped at 1000 characters, and the box stays single-line because
			// Multiline is not set.
			this.txtType.MaxLength = 1000;
			this.txtType.Name = StringTable.GetString(805479938);
			this.txtType.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtType.Size = new System.Drawing.Size(539, 24);
			this.txtType.TabIndex = 1;
			// 
			// lbl2
			// 
			this.lbl2.ForeColor = System.Drawing.Color.White;
			this.lbl2.Location = new System.Drawing.Point(5, 49);
			this.lbl2.Name = StringTable.GetString(805509790);
			this.lbl2.Size = new System.Drawing.Size(74, 24);
			this.lbl2.TabIndex = 5;
			this.lbl2.Text = StringTable.GetString(805480053);
			this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl1
			// 
			this.lbl1.ForeColor = System.Drawing.Color.White;
			this.lbl1.Location = new System.Drawing.Point(5, 89);
			this.lbl1.Name = StringTable.GetString(805509795);
			this.lbl1.Size = new System.Drawing.Size(74, 24);
			this.lbl1.TabIndex = 6;
			this.lbl1.Text = StringTable.GetString(805482426);
			this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtMessage
			// 
			this.txtMessage.AcceptsReturn = true;
			this.txtMessage.AcceptsTab = true;
			this.txtMessage.Font = new System.Drawing.Font(StringTable.GetString(805504744), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtMessage.Location = new System.Drawing.Point(85, 89);
			this.txtMessage.MaxLength = 4000;
			this.txtMessage.Multiline = true;
			this.txtMessage.Name = StringTable.GetString(805480019);
			this.txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtMessage.Size = new System.Drawing.Size(539, 244);
			this.txtMessage.TabIndex = 2;
			// 
			// lblHeaderC
			// 
			this.lblHeaderC.BackColor = System.Drawing.Color.White;
			this.lblHeaderC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblHeaderC.Font = new System.Drawing.Font(StringTable.GetString(805504744), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHeaderC.ForeColor = System.Drawing.Color.Black;
			this.lblHeaderC.Location = new System.Drawing.Point(8, 8);
			this.lblHeaderC.Name = StringTable.GetString(805518824);
			this.lblHeaderC.Size = new System.Drawing.Size(616, 24);
			this.lblHeaderC.TabIndex = 3;
			// The header label and the form caption use the same string id.
			this.lblHeaderC.Text = StringTable.GetString(805482411);
			this.lblHeaderC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// AddNewsDialog
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ImageResources.FormBackgroundImage();
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ClientSize = new System.Drawing.Size(730, 355);
			// With no control box and no minimize or maximize buttons, the on-form Quit and Send
			// buttons are how the user closes the dialog.
			this.ControlBox = false;
			this.Controls.Add(this.btnQuit);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = StringTable.GetString(805482389);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = StringTable.GetString(805482411);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#region Events
		/// <summary>
		/// Checks the header box first and then the body box; an empty one shows a message and
		/// returns with the form still open. Only Length is tested, so text made only of spaces
		/// passes.
		/// </summary>
		private void btnSend_Click(object sender, System.EventArgs e)
		{
			// check
			if(txtType.Text.Length == 0)
			{
				MessageBox.Show(StringTable.GetString(805482372));
				return;
			}
			if(txtMessage.Text.Length == 0)
			{
				MessageBox.Show(StringTable.GetString(805482465));
				return;
			}

			try 
			{
				// Build the article from the TeamNews type, the owning team's id, the body, the
				// header and the local time of sending.
				NewsMessage n = new NewsMessage();
				n.Type = NewsMessageType.TeamNews;
				n.TeamID = t.TeamID;
				n.ArticleText = txtMessage.Text.ToString();
				n.ArticleHeader = txtType.Text;
				n.ArticleDate = DateTime.Now;

				// Appending to the team's NewsArticles is the only change made here; the
				// confirmation and Close run only after Add returns.
				t.NewsArticles.Add(n);
				MessageBox.Show(StringTable.GetString(805482442));
				
				this.Close();
			} catch {}
		}
		/// <summary>
		/// Closes without validating or adding anything.
		/// </summary>
		private void btnQuit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion
	}
}
