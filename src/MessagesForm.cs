/*
 * Shows a team's EMail-type messages in a read-only grid and lets the user open, reply to, delete,
 * mark read or unread, and compose messages. The constructor builds m_localMessages, a filtered
 * list of the team's messages, and binds it to the grid. Each handler reads the grid's
 * CurrencyManager position and uses it as an index into m_localMessages, so the bound list and
 * that list must stay the same object. Deletes and read-state changes go to both the local list
 * and the team's own Messages collection, and dialogs are shown modally and disposed once they
 * close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PFS;
using Message = PFS.Message;

public sealed class MessagesForm : DraggableForm
{
    #region Construction
    /// <summary>
    /// Only messages whose Type is EMail are kept. When none remain, the grid keeps the designer's
    /// binding source, which is typed to Message and holds no rows, and the handlers return without
    /// acting because no EMail messages exist.
    /// </summary>
    public MessagesForm(Team team)
    {
        InitializeComponent();

        // Usually, team is the user's team and only has that team's messages
        // However, admins sometimes send 'system' messages to teams. These messages need to be excluded
        // Only allow EMails to be shown... the rest are system messages that belong to the team but not to be viewed.

        m_teamMessages = team;
        m_localMessages = team.Messages.Where(tt => tt.Type == Enums.MessageType.EMail).ToList();

        if (m_localMessages != null && m_localMessages.Count > 0)
        {
            this.dataGridViewMessages.DataSource = m_localMessages;
        }
    }
    #endregion

    #region Form Clean-Up Code
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null)) this.components.Dispose();
        base.Dispose(disposing);
        GC.SuppressFinalize(this);
    }
    private System.ComponentModel.IContainer components;
    #endregion

    #region Private Fields
    private Panel panelMessages;
    /// <summary>
    /// Filtered list of m_teamMessages.Messages that holds the same Message objects. Once it is the
    /// grid's data source, a CurrencyManager position is a direct index into it.
    /// </summary>
    private List<Message> m_localMessages = new List<Message>();
    private Label labelMessages;
    private BindingSource bindingSourceAppMessages;
    private PlayerGridView dataGridViewMessages;
    private Button buttonDelete;
    private Button buttonOpen;
    private Button buttonReply;
    private Button buttonMarkAsRead;
    private Panel panel1;
    /// <summary>
    /// The team whose messages are shown; it is also passed to the compose dialogs.
    /// </summary>
    private Team m_teamMessages;
    private Button buttonMarkUnread;
    private Button buttonWriteMessage;
    private DataGridViewTextBoxColumn From;
    private DataGridViewTextBoxColumn Subject;
    private DataGridViewTextBoxColumn Sent;
    private DataGridViewCheckBoxColumn Read;
    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// AutoGenerateColumns is false, so only the four columns declared here appear. The Sent column
    /// reads the Message property Time, and the constructor replaces this binding source when
    /// EMails exist.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
        this.panelMessages = new System.Windows.Forms.Panel();
        this.panel1 = new System.Windows.Forms.Panel();
        this.dataGridViewMessages = new PlayerGridView(this.components);
        this.From = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Subject = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Sent = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.Read = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.bindingSourceAppMessages = new System.Windows.Forms.BindingSource(this.components);
        this.labelMessages = new System.Windows.Forms.Label();
        this.buttonOpen = new System.Windows.Forms.Button();
        this.buttonDelete = new System.Windows.Forms.Button();
        this.buttonReply = new System.Windows.Forms.Button();
        this.buttonMarkAsRead = new System.Windows.Forms.Button();
        this.buttonMarkUnread = new System.Windows.Forms.Button();
        this.buttonWriteMessage = new System.Windows.Forms.Button();
        this.panelMessages.SuspendLayout();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMessages)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAppMessages)).BeginInit();
        this.SuspendLayout();
        // 
        // panelMessages
        // 
        this.panelMessages.BackColor = System.Drawing.Color.Transparent;
        this.panelMessages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panelMessages.Controls.Add(this.panel1);
        this.panelMessages.Controls.Add(this.labelMessages);
        this.panelMessages.Location = new System.Drawing.Point(8, 8);
        this.panelMessages.Name = "panelMessages";
        this.panelMessages.Size = new System.Drawing.Size(598, 360);
        this.panelMessages.TabIndex = 1;
        // 
        // panel1
        // 
        this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel1.Controls.Add(this.dataGridViewMessages);
        this.panel1.Location = new System.Drawing.Point(8, 32);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(578, 320);
        this.panel1.TabIndex = 0;
        // 
        // dataGridViewMessages
        // 
        this.dataGridViewMessages.AllowUserToAddRows = false;
        this.dataGridViewMessages.AllowUserToDeleteRows = false;
        this.dataGridViewMessages.AllowUserToOrderColumns = true;
        this.dataGridViewMessages.AllowUserToResizeRows = false;
        this.dataGridViewMessages.AutoGenerateColumns = false;
        this.dataGridViewMessages.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dataGridViewMessages.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.dataGridViewMessages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dataGridViewMessages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.From,
            this.Subject,
            this.Sent,
            this.Read});
        this.dataGridViewMessages.DataSource = this.bindingSourceAppMessages;
        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
        dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        this.dataGridViewMessages.SetDefaultCellStyle(dataGridViewCellStyle2);
        this.dataGridViewMessages.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dataGridViewMessages.SetIsFlagged(false);
        this.dataGridViewMessages.Location = new System.Drawing.Point(0, 0);
        this.dataGridViewMessages.SetSelectedTeam(null);
        this.dataGridViewMessages.Name = "dataGridViewMessages";
        this.dataGridViewMessages.ReadOnly = true;
        dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
        this.dataGridViewMessages.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
        this.dataGridViewMessages.RowHeadersVisible = false;
        dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
        dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
        dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.NavajoWhite;
        dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
        this.dataGridViewMessages.SetRowsDefaultCellStyle(dataGridViewCellStyle4);
        this.dataGridViewMessages.RowTemplate.Height = 24;
        this.dataGridViewMessages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dataGridViewMessages.ShowCellErrors = false;
        this.dataGridViewMessages.ShowRowErrors = false;
        this.dataGridViewMessages.Size = new System.Drawing.Size(576, 318);
        this.dataGridViewMessages.TabIndex = 0;
        this.dataGridViewMessages.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellContentDoubleClick);
        // 
        // From
        // 
        this.From.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        this.From.DataPropertyName = "From";
        this.From.Frozen = true;
        this.From.HeaderText = "From";
        this.From.Name = "From";
        this.From.ReadOnly = true;
        // 
        // Subject
        // 
        this.Subject.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        this.Subject.DataPropertyName = "Subject";
        this.Subject.Frozen = true;
        this.Subject.HeaderText = "Subject";
        this.Subject.Name = "Subject";
        this.Subject.ReadOnly = true;
        this.Subject.Width = 150;
        // 
        // Sent
        // 
        this.Sent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
        this.Sent.DataPropertyName = "Time";
        this.Sent.HeaderText = "Sent";
        this.Sent.MinimumWidth = 50;
        this.Sent.Name = "Sent";
        this.Sent.ReadOnly = true;
        // 
        // Read
        // 
        this.Read.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        this.Read.DataPropertyName = "Read";
        this.Read.HeaderText = "Read";
        this.Read.MinimumWidth = 40;
        this.Read.Name = "Read";
        this.Read.ReadOnly = true;
        this.Read.Width = 40;
        // 
        // bindingSourceAppMessages
        // 
        this.bindingSourceAppMessages.DataSource = typeof(PFS.Message);
        // 
        // labelMessages
        // 
        this.labelMessages.BackColor = System.Drawing.Color.White;
        this.labelMessages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.labelMessages.Font = new System.Drawing.Font("Tahoma", 7.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelMessages.ForeColor = System.Drawing.Color.Black;
        this.labelMessages.Location = new System.Drawing.Point(8, 8);
        this.labelMessages.Name = "labelMessages";
        this.labelMessages.Size = new System.Drawing.Size(577, 19);
        this.labelMessages.TabIndex = 1;
        this.labelMessages.Text = "Messages";
        this.labelMessages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // buttonOpen
        // 
        this.buttonOpen.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.buttonOpen.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.buttonOpen.Location = new System.Drawing.Point(612, 12);
        this.buttonOpen.Name = "buttonOpen";
        this.buttonOpen.Size = new System.Drawing.Size(138, 24);
        this.buttonOpen.TabIndex = 0;
        this.buttonOpen.Text = "Open";
        this.buttonOpen.Click += new System.EventHandler(this.buttonOpen_Click);
        // 
        // buttonDelete
        // 
        this.buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.buttonDelete.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.buttonDelete.Location = new System.Drawing.Point(612, 44);
        this.buttonDelete.Name = "buttonDelete";
        this.buttonDelete.Size = new System.Drawing.Size(138, 24);
        this.buttonDelete.TabIndex = 1;
        this.buttonDelete.Text = "Delete";
        this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
        // 
        // buttonReply
        // 
        this.buttonReply.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.buttonReply.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.buttonReply.Location = new System.Drawing.Point(612, 76);
        this.buttonReply.Name = "buttonReply";
        this.buttonReply.Size = new System.Drawing.Size(138, 24);
        this.buttonReply.TabIndex = 2;
        this.buttonReply.Text = "Reply";
        this.buttonReply.Click += new System.EventHandler(this.buttonReply_Click);
        // 
        // buttonMarkAsRead
        // 
        this.buttonMarkAsRead.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.buttonMarkAsRead.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.buttonMarkAsRead.Location = new System.Drawing.Point(612, 108);
        this.buttonMarkAsRead.Name = "buttonMarkAsRead";
        this.buttonMarkAsRead.Size = new System.Drawing.Size(138, 24);
        this.buttonMarkAsRead.TabIndex = 3;
        this.buttonMarkAsRead.Text = "Mark As Read";
        this.buttonMarkAsRead.Click += new System.EventHandler(this.buttonMarkAsRead_Click);
        // 
        // buttonMarkUnread
        // 
        this.buttonMarkUnread.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.buttonMarkUnread.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.buttonMarkUnread.Location = new System.Drawing.Point(612, 200);
        this.buttonMarkUnread.Name = "buttonMarkUnread";
        this.buttonMarkUnread.Size = new System.Drawing.Size(138, 24);
        this.buttonMarkUnread.TabIndex = 4;
        this.buttonMarkUnread.Text = "Mark As Unread";
        this.buttonMarkUnread.Click += new System.EventHandler(this.buttonMarkAsUnread_Click);
        // 
        // buttonWriteMessage
        // 
        this.buttonWriteMessage.FlatStyle = System.Windows.Forms.FlatStyle.System;
        this.buttonWriteMessage.Font = new System.Drawing.Font("Tahoma", 8.25F);
        this.buttonWriteMessage.Location = new System.Drawing.Point(612, 230);
        this.buttonWriteMessage.Name = "buttonWriteMessage";
        this.buttonWriteMessage.Size = new System.Drawing.Size(138, 24);
        this.buttonWriteMessage.TabIndex = 5;
        this.buttonWriteMessage.Text = "Write Message";
        this.buttonWriteMessage.Click += new System.EventHandler(this.btnWriteMessage_Click);
        // 
        // MessagesForm
        // 
        this.BackColor = System.Drawing.SystemColors.Control;
        this.BackgroundImage = ImageResources.FormBackgroundImage();
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.ClientSize = new System.Drawing.Size(758, 382);
        this.Controls.Add(this.buttonWriteMessage);
        this.Controls.Add(this.buttonMarkUnread);
        this.Controls.Add(this.buttonMarkAsRead);
        this.Controls.Add(this.buttonReply);
        this.Controls.Add(this.buttonDelete);
        this.Controls.Add(this.buttonOpen);
        this.Controls.Add(this.panelMessages);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MaximumSize = new System.Drawing.Size(1024, 768);
        this.MinimizeBox = false;
        this.Name = "dl";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Messages";
        this.panelMessages.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMessages)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAppMessages)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion

    #region Event Handler (buttonOpen_Click)
    private void buttonOpen_Click(object sender, EventArgs e)
    {
        if (m_localMessages.Count > 0)
        {
            // The CurrencyManager is looked up by the grid's current data source, which is
            // m_localMessages after binding, so its Position indexes that list.
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dataGridViewMessages.DataSource];
            int iPosition = cm.Position;
            // The cursor stays on the message opened, so the next action acts on it too.
            MessageForm formMessage = new MessageForm(m_localMessages[iPosition]);
            formMessage.ShowDialog(this);
            formMessage.Dispose();
            // Redraw so any change the dialog made to the message shows in the grid.
            dataGridViewMessages.Refresh();
        }
    }
    #endregion

    #region Event Handler (buttonWriteMessage_Click)
    private void btnWriteMessage_Click(object sender, EventArgs e)
    {
        // Write new message to front office. Highlight this team in the recepient list
        MessageComposeForm formWriteMessage = new MessageComposeForm(m_teamMessages);
        formWriteMessage.ShowDialog(this);
        formWriteMessage.Dispose();
    }
    #endregion

    #region Event Handler (buttonReply_Click)
    private void buttonReply_Click(object sender, EventArgs e)
    {
        // Get the team ID of the 'from' team
        // If message is EMail, can reply to user, else can only find team to reply too
        var messages = m_teamMessages.Messages.Where(tt => tt.Type == Enums.MessageType.EMail);
        // Uses the constructor's EMail filter, so it guards the index below the same way the Count
        // checks in the other handlers do.
        if (messages.Count() > 0)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dataGridViewMessages.DataSource];
            int iPosition = cm.Position;
            // Only a sender with a positive team ID can be replied to; for zero or negative IDs
            // the button does nothing.
            if (m_localMessages[iPosition].FromTeamID > 0)
            {
                MessageComposeForm formWriteMessage = new MessageComposeForm(m_teamMessages, m_localMessages[iPosition].FromTeamID);
                formWriteMessage.ShowDialog(this);
                formWriteMessage.Dispose();
            }
        }
    }
    #endregion

    #region Event Handler (buttonDelete_Click)
    private void buttonDelete_Click(object sender, EventArgs e)
    {
        if ((m_localMessages != null) && (m_localMessages.Count > 0))
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dataGridViewMessages.DataSource];
            int iPosition = cm.Position;
            // The cursor steps back before removal. With row 3 selected, it moves to row 2 and the
            // message at index 3 is removed. At row 0 it stays put, and the next message shifts up
            // into row 0. iPosition keeps the original index so that the right message is removed.
            if (iPosition > 0) cm.Position = iPosition - 1;
            Message gameDeleted = m_localMessages[iPosition];
            // Removed from the team's collection too, so the deletion outlasts this form.
            m_teamMessages.Messages.Remove(gameDeleted);
            m_localMessages.Remove(gameDeleted);
            // Refresh makes the CurrencyManager re-read the list so the grid drops the removed
            // row.
            if (cm != null) cm.Refresh();
            dataGridViewMessages.Refresh();
        }
    }
    #endregion

    #region Event Handler (buttonMarkAsRead_Click)
    private void buttonMarkAsRead_Click(object sender, EventArgs e)
    {
        MarkAsReadOnOff(true);
        dataGridViewMessages.Refresh();
    }

    #region Private Method (MarkAsReadOnOff)
    /// <summary>
    /// Sets Read on the selected message to readState. The loop finds that same instance in the
    /// team's collection by reference and sets it there as well, and the CurrencyManager refresh
    /// then pushes the new value to the Read column.
    /// </summary>
    private void MarkAsReadOnOff(bool readState)
    {
        if (m_localMessages.Count > 0)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dataGridViewMessages.DataSource];
            int iPosition = cm.Position;
            Message message = m_localMessages[iPosition];
            message.Read = readState;
            foreach (Message msgOriginal in m_teamMessages.Messages)
            {
                if ((object)msgOriginal == (object)message)
                {
                    msgOriginal.Read = readState;
                    break;
                }
            }
            if (cm != null) cm.Refresh();
        }
    }
    #endregion

    #endregion

    #region Event Handler (buttonMarkAsUnread_Click)
    private void buttonMarkAsUnread_Click(object sender, EventArgs e)
    {
        MarkAsReadOnOff(false);
        dataGridViewMessages.Refresh();
    } 
    #endregion

    #region Event Handler (dataGridView_CellContentDoubleClick)
    /// <summary>
    /// Double-clicking a cell's content opens the selected message, the same as the Open button.
    /// </summary>
    private void dataGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
        if (m_localMessages.Count > 0)
        {
            CurrencyManager cm = (CurrencyManager)this.BindingContext[dataGridViewMessages.DataSource];
            int iPosition = cm.Position;
            MessageForm formMessage = new MessageForm(m_localMessages[iPosition]);
            formMessage.ShowDialog(this);
            formMessage.Dispose();
            dataGridViewMessages.Refresh();
        }
    }
    #endregion
}
