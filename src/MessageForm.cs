/*
 * Shows one message in a fixed tool window: the constructor builds the controls, marks the message
 * read, then fills the disabled sender and subject boxes and loads the message body into the
 * browser control.
 */
using System;
using System.Drawing;
using System.Net.Mail;
using System.Windows.Forms;
using System.Timers;
using System.Security.Cryptography;
using System.Security;
using Microsoft.Win32;

public sealed class MessageForm : DraggableForm
{
    private System.ComponentModel.IContainer components; private System.Windows.Forms.Panel contentPanel; private System.Windows.Forms.Label titleLabel; private System.Windows.Forms.Label messageLabel; private System.Windows.Forms.Label subjectLabel;
    private System.Windows.Forms.TextBox subjectTextBox; private System.Windows.Forms.TextBox fromTextBox; private NavigationBrowser messageBrowser; private System.Windows.Forms.Label fromLabel;

    public MessageForm(PFS.Message message)
    {
        InitializeComponent();
        // Set this message to "read" and retrieve the message details.
        message.Read = true;
        fromTextBox.Text = message.From;       // Set sender address
        subjectTextBox.Text = message.Subject;    // Set message subject
        // DocumentText renders the body as HTML, not plain text.
        messageBrowser.DocumentText = message.Text; // Set text in webbrowser
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                // The container also holds messageBrowser, which was created with it.
                components.Dispose();
            }
        } base.Dispose(disposing);
        System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Layout stays suspended while controls are placed, so it runs once at the end.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        contentPanel = new System.Windows.Forms.Panel();
        messageBrowser = new NavigationBrowser(components);
        fromTextBox = new System.Windows.Forms.TextBox(); fromLabel = new System.Windows.Forms.Label(); subjectTextBox = new System.Windows.Forms.TextBox(); subjectLabel = new System.Windows.Forms.Label(); messageLabel = new System.Windows.Forms.Label(); titleLabel = new System.Windows.Forms.Label(); contentPanel.SuspendLayout(); this.SuspendLayout();
        contentPanel.BackColor = System.Drawing.Color.Transparent; contentPanel.Controls.Add(messageBrowser); contentPanel.Controls.Add(fromTextBox); contentPanel.Controls.Add(fromLabel); contentPanel.Controls.Add(subjectTextBox); contentPanel.Controls.Add(subjectLabel); contentPanel.Controls.Add(messageLabel); contentPanel.Controls.Add(titleLabel); contentPanel.Location = new System.Drawing.Point(8, 8); contentPanel.Name = StringTable.efe(805527323); contentPanel.Size = new System.Drawing.Size(632, 352); contentPanel.TabIndex = 17;
        messageBrowser.SetPendingHtml((String)null); messageBrowser.IsWebBrowserContextMenuEnabled = true; messageBrowser.Location = new System.Drawing.Point(85, 97); messageBrowser.MinimumSize = new System.Drawing.Size(20, 20); messageBrowser.Name = StringTable.efe(805506075); messageBrowser.ScriptErrorsSuppressed = true; messageBrowser.Size = new System.Drawing.Size(539, 242); messageBrowser.TabIndex = 2; messageBrowser.WebBrowserShortcutsEnabled = false;
        fromTextBox.Enabled = false; fromTextBox.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); fromTextBox.Location = new System.Drawing.Point(85, 37); fromTextBox.Name = StringTable.efe(805492450);
        fromTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both; fromTextBox.Size = new System.Drawing.Size(539, 24); fromTextBox.TabIndex = 0;
        fromLabel.ForeColor = System.Drawing.Color.White; fromLabel.Location = new System.Drawing.Point(8, 34); fromLabel.Name = StringTable.efe(805503004); fromLabel.Size = new System.Drawing.Size(72, 24); fromLabel.TabIndex = 25; fromLabel.Text = StringTable.efe(805492432);
        fromLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        subjectTextBox.Enabled = false; subjectTextBox.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); subjectTextBox.Location = new System.Drawing.Point(85, 67); subjectTextBox.Name = StringTable.efe(805479938);
        subjectTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both; subjectTextBox.Size = new System.Drawing.Size(539, 24); subjectTextBox.TabIndex = 1;
        subjectLabel.ForeColor = System.Drawing.Color.White; subjectLabel.Location = new System.Drawing.Point(8, 64); subjectLabel.Name = StringTable.efe(805509790); subjectLabel.Size = new System.Drawing.Size(72, 24); subjectLabel.TabIndex = 22; subjectLabel.Text = StringTable.efe(805480053);
        subjectLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        messageLabel.ForeColor = System.Drawing.Color.White; messageLabel.Location = new System.Drawing.Point(8, 91); messageLabel.Name = StringTable.efe(805509795); messageLabel.Size = new System.Drawing.Size(76, 57); messageLabel.TabIndex = 21; messageLabel.Text = StringTable.efe(805480034);
        messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        titleLabel.BackColor = System.Drawing.Color.White; titleLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; titleLabel.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); titleLabel.ForeColor = System.Drawing.Color.Black; titleLabel.Location = new System.Drawing.Point(8, 8); titleLabel.Name = StringTable.efe(805518824); titleLabel.Size = new System.Drawing.Size(616, 24);
        titleLabel.TabIndex = 16; titleLabel.Text = StringTable.efe(805535309); titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.BackColor = System.Drawing.SystemColors.Control; this.BackgroundImage = ImageResources.FormBackgroundImage(); this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.ClientSize = new System.Drawing.Size(650, 372); this.Controls.Add(contentPanel); this.Font = new System.Drawing.Font(StringTable.efe(805504744), 8.25f); FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        MaximizeBox = false; MinimizeBox = false; this.Name = StringTable.efe(805492428); ShowInTaskbar = false; StartPosition = System.Windows.Forms.FormStartPosition.CenterParent; this.Text = StringTable.efe(805535309); contentPanel.ResumeLayout(false);
        contentPanel.PerformLayout(); this.ResumeLayout(false);
    }
}
