/*
 * Runs a league chat window over a SignalR hub. On load it builds the user's identity from the
 * league key and the logged-in team's mascot. It registers handlers for "broadcast" and "clients"
 * that update the controls through a scheduler captured on the UI thread. It then starts the
 * connection, calls Connect and GetClients in order, and only then enables input. Sending and
 * closing block on the hub calls "Send" and "Disconnect", and the connection is stopped only after
 * Disconnect returns.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using PFS;
using Microsoft.AspNet.SignalR.Client;
using System.Linq;

public sealed class ChatForm : DraggableForm
{

	HubConnection _hubHubConnection;
	IHubProxy _chatHubProxy;
	private string _hubUserId;
	private string _hubUserCountryCode;
	private System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.TextBox txtChat;
	private System.Windows.Forms.ListBox lbxUsers;
	private System.Windows.Forms.TextBox txtMessage;
	private System.Windows.Forms.Button cmdSend;
	private BorderedPanel pnlChat;
	private BorderedPanel pnlUsers;
	private BorderedPanel pnlMessage;
	private System.Windows.Forms.CheckBox chkBeep;
	private readonly System.Media.SoundPlayer SND_MESSAGE = new System.Media.SoundPlayer(Path.Combine(Path.Combine(GameDataUtilities.GetResourceFolder(), "Audio"), "Default.wav"));
	public ChatForm()
	{
		InitializeComponent();
	}
	#region Private Event Methods
	private void ChatForm_Load(object sender, EventArgs e)
	{
		//a way to uniquely identify a user/instance
		chkBeep.Checked = true;
		txtMessage.Enabled = false;
		cmdSend.Enabled = false;
		// The league key string is the identity passed as the first argument of every hub call
		// this form makes.
		_hubUserId = SessionState.CurrentLeague.GetLeagueKey().ToString();
		// First throws InvalidOperationException when no team has LoggedIn set, so load fails
		// before any connection is made.
		var userTeam = SessionState.CurrentLeague.GetTeams().First(x => x.LoggedIn);
		_hubUserCountryCode = userTeam.Mascot + " (Coach)";
		// Captured while on the UI thread. Hub callbacks arrive on other threads, so both handlers
		// start their work on this scheduler before touching controls.
		var taskScheduler = TaskScheduler.FromCurrentSynchronizationContext();
		_hubHubConnection = new HubConnection(ApplicationProperties.HubConnectionString);
		_chatHubProxy = _hubHubConnection.CreateHubProxy(ApplicationProperties.HubProxy);

		// The proxy and its handlers are set up before Start, which the SignalR client requires
		// for hub proxies.
		_chatHubProxy.On<string, string>("broadcast", (user, message) => Task.Factory.StartNew(() =>
		{
			txtChat.AppendText(user + ": " + message + Environment.NewLine);
		}, CancellationToken.None, TaskCreationOptions.None, taskScheduler));

		// Each "clients" push replaces the whole list, so the box always shows the latest set sent
		// by the hub.
		_chatHubProxy.On<IEnumerable<string>>("clients", connectedClients => Task.Factory.StartNew(() =>
		{
			lbxUsers.Items.Clear();

			foreach (var client in connectedClients)
			{
				lbxUsers.Items.Add(client);
			}
		}, CancellationToken.None, TaskCreationOptions.None, taskScheduler));


		// Each Wait blocks the UI thread until its call finishes, so Connect has completed before
		// GetClients runs. A failure surfaces as an AggregateException thrown out of Load.
		_hubHubConnection.Start().Wait();
		_chatHubProxy.Invoke("Connect", _hubUserId, _hubUserCountryCode).Wait();
		_chatHubProxy.Invoke("GetClients", _hubUserId).Wait();
	
		// Input is enabled only after all three hub calls have returned.
		txtMessage.Enabled = true;
		cmdSend.Enabled = true;
		txtMessage.Focus();
	}
	private void btnSend_Click(object sender, EventArgs e)
	{
		// Empty text sends nothing, and focus still returns to the message box.
		if(txtMessage.Text.Length > 0)
		{
			// Both controls stay disabled while the blocking Send call is waited on. The text is
			// cleared only after the call returns.
			txtMessage.Enabled = false;
			cmdSend.Enabled = false;

			_chatHubProxy.Invoke("Send", _hubUserId, _hubUserCountryCode, txtMessage.Text).Wait();

			txtMessage.Enabled = true;
			cmdSend.Enabled = true;
			txtMessage.Text = string.Empty;
		}
		txtMessage.Focus();
	}
	private void ChatForm_FormClosing(object sender, FormClosingEventArgs e)
	{
		// Disconnect is announced to the hub before the connection is closed, since after closing
		// no call can reach it. A load that failed before connecting has nothing to close.
		if (_hubHubConnection == null || _hubHubConnection.State != ConnectionState.Connected)
			return;
		_chatHubProxy.Invoke("Disconnect", _hubUserId, _hubUserCountryCode).Wait();
		
		_hubHubConnection.Stop();
	}
	#endregion

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code
	/// <summary>
	/// Setting AcceptButton to cmdSend makes Enter in the message box run btnSend_Click.
	/// </summary>
	private void InitializeComponent()
	{
		txtChat = new System.Windows.Forms.TextBox();
		lbxUsers = new System.Windows.Forms.ListBox();
		txtMessage = new System.Windows.Forms.TextBox();
		cmdSend = new System.Windows.Forms.Button();
		pnlChat = new BorderedPanel();
		pnlUsers = new BorderedPanel();
		pnlMessage = new BorderedPanel();
		chkBeep = new System.Windows.Forms.CheckBox();
		pnlChat.SuspendLayout();
		pnlUsers.SuspendLayout();
		pnlMessage.SuspendLayout();
		this.SuspendLayout();
		// 
		// txtChat
		// 
		txtChat.Location = new System.Drawing.Point(23, 23);
		txtChat.Multiline = true;
		txtChat.Name = "txtChat";
		txtChat.Size = new System.Drawing.Size(527, 372);
		txtChat.TabIndex = 0;
		// 
		// lbxUsers
		// 
		lbxUsers.FormattingEnabled = true;
		lbxUsers.ItemHeight = 12;
		lbxUsers.Location = new System.Drawing.Point(23, 23);
		lbxUsers.Name = "Users";
		lbxUsers.SelectionMode = System.Windows.Forms.SelectionMode.None;
		lbxUsers.Size = new System.Drawing.Size(162, 376);
		lbxUsers.TabIndex = 1;
		// 
		// txtMessage
		// 
		txtMessage.Location = new System.Drawing.Point(9, 27);
		txtMessage.Name = "txtMessage";
		txtMessage.Size = new System.Drawing.Size(622, 19);
		txtMessage.TabIndex = 2;
		// 
		// cmdSend
		// 
		cmdSend.BackColor = System.Drawing.SystemColors.Control;
		cmdSend.FlatStyle = System.Windows.Forms.FlatStyle.System;
		cmdSend.Font = new System.Drawing.Font("Tahoma", 8.25F);
		cmdSend.Location = new System.Drawing.Point(646, 23);
		cmdSend.Name = "cmdSend";
		cmdSend.Size = new System.Drawing.Size(132, 27);
		cmdSend.TabIndex = 3;
		cmdSend.Text = "Send";
		cmdSend.UseVisualStyleBackColor = false;
		cmdSend.Click += new System.EventHandler(this.btnSend_Click);
		// 
		// pnlChat
		// 
		pnlChat.SetBackgroundColor(System.Drawing.Color.Transparent);
		pnlChat.SetBorderColor(System.Drawing.Color.LightSteelBlue);
		pnlChat.SetCardShape(BorderedPanel.CardShape.Rounded);
		pnlChat.SetBorderHighlightColor(System.Drawing.Color.White);
		pnlChat.SetBorderWidth(1F);
		pnlChat.Controls.Add(txtChat);
		pnlChat.SetFillColor(System.Drawing.Color.White);
		pnlChat.Font = new System.Drawing.Font("Tahoma", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		pnlChat.ForeColor = System.Drawing.Color.Black;
		pnlChat.SetHeaderImage(null);
		pnlChat.SetHeaderText("Chat");
		pnlChat.Location = new System.Drawing.Point(12, 12);
		pnlChat.Name = "pnlChat";
		pnlChat.Padding = new System.Windows.Forms.Padding(20);
		pnlChat.SetRoundedCorners(true);
		pnlChat.SetShadowOffset(5);
		pnlChat.SetShadowColor(System.Drawing.Color.DarkGray);
		pnlChat.SetShadowEnabled(false);
		pnlChat.SetCornerRadius(3);
		pnlChat.Size = new System.Drawing.Size(573, 407);
		pnlChat.TabIndex = 7;
		// 
		// pnlUsers
		// 
		pnlUsers.SetBackgroundColor(System.Drawing.Color.Transparent);
		pnlUsers.SetBorderColor(System.Drawing.Color.LightSteelBlue);
		pnlUsers.SetCardShape(BorderedPanel.CardShape.Rounded);
		pnlUsers.SetBorderHighlightColor(System.Drawing.Color.White);
		pnlUsers.SetBorderWidth(1F);
		pnlUsers.Controls.Add(lbxUsers);
		pnlUsers.SetFillColor(System.Drawing.Color.White);
		pnlUsers.Font = new System.Drawing.Font("Tahoma", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		pnlUsers.ForeColor = System.Drawing.Color.Black;
		pnlUsers.SetHeaderImage(null);
		pnlUsers.SetHeaderText("Users");
		pnlUsers.Location = new System.Drawing.Point(591, 12);
		pnlUsers.Name = "pnlUsers";
		pnlUsers.Padding = new System.Windows.Forms.Padding(20);
		pnlUsers.SetRoundedCorners(true);
		pnlUsers.SetShadowOffset(5);
		pnlUsers.SetShadowColor(System.Drawing.Color.DarkGray);
		pnlUsers.SetShadowEnabled(false);
		pnlUsers.SetCornerRadius(3);
		pnlUsers.Size = new System.Drawing.Size(211, 407);
		pnlUsers.TabIndex = 8;
		// 
		// pnlMessage
		// 
		pnlMessage.SetBackgroundColor(System.Drawing.Color.Transparent);
		pnlMessage.SetBorderColor(System.Drawing.Color.LightSteelBlue);
		pnlMessage.SetCardShape(BorderedPanel.CardShape.Rounded);
		pnlMessage.SetBorderHighlightColor(System.Drawing.Color.White);
		pnlMessage.SetBorderWidth(1F);
		pnlMessage.Controls.Add(txtMessage);
		pnlMessage.Controls.Add(cmdSend);
		pnlMessage.SetFillColor(System.Drawing.Color.White);
		pnlMessage.Font = new System.Drawing.Font("Tahoma", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		pnlMessage.ForeColor = System.Drawing.Color.Black;
		pnlMessage.SetHeaderImage(null);
		pnlMessage.SetHeaderText("Message");
		pnlMessage.Location = new System.Drawing.Point(12, 425);
		pnlMessage.Name = "pnlMessage";
		pnlMessage.Padding = new System.Windows.Forms.Padding(20);
		pnlMessage.SetRoundedCorners(true);
		pnlMessage.SetShadowOffset(5);
		pnlMessage.SetShadowColor(System.Drawing.Color.DarkGray);
		pnlMessage.SetShadowEnabled(false);
		pnlMessage.SetCornerRadius(3);
		pnlMessage.Size = new System.Drawing.Size(790, 56);
		pnlMessage.TabIndex = 9;
		// 
		// chkBeep
		// 
		chkBeep.AutoSize = true;
		chkBeep.ForeColor = System.Drawing.Color.White;
		chkBeep.Location = new System.Drawing.Point(35, 495);
		chkBeep.Name = "chkBeep";
		chkBeep.Size = new System.Drawing.Size(110, 17);
		chkBeep.TabIndex = 10;
		chkBeep.Text = "Beep on message";
		chkBeep.UseVisualStyleBackColor = true;
		// 
		// ChatForm
		// 
		this.AcceptButton = cmdSend;
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.Color.FromArgb(8, 43, 63);
		this.ClientSize = new System.Drawing.Size(814, 524);
		this.Controls.Add(chkBeep);
		this.Controls.Add(pnlMessage);
		this.Controls.Add(pnlUsers);
		this.Controls.Add(pnlChat);
		this.DoubleBuffered = true;
		this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "ChatForm";
		this.ShowIcon = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "League Chat";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChatForm_FormClosing);
		this.Load += new System.EventHandler(this.ChatForm_Load);
		pnlChat.ResumeLayout(false);
		pnlChat.PerformLayout();
		pnlUsers.ResumeLayout(false);
		pnlMessage.ResumeLayout(false);
		pnlMessage.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
	#endregion

}
