/*
 * Runs one league task, chosen by a string argument, on a BackgroundWorker that the constructor
 * starts at once. The worker reports progress as a percentage plus an optional "message|details"
 * string, which updates the rating bar and two labels. When the worker finishes, an error shows a
 * message box and closes the form with DialogResult.Abort. Otherwise the private Completed event
 * is raised, so a handler must be attached through AddCompleted before the worker finishes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Threading;

public sealed class ProgressForm : DraggableForm
{

    private IContainer components;

    #region GenControls

    private BackgroundWorker BackgroundWorker1;
    private RatingBar ProgressBar1;
    private Button CancelButton;
    private Label MessageLabel;
    private Label DetailsLabel;

    private ToolStripContainer ToolStripContainer2;
    private event EventHandler Completed;
    #endregion

    /// <summary>
    /// arg names the task run in BackgroundWorker1_DoWork. hideShow decides whether the user can
    /// request cancellation. The worker starts only after InitializeComponent has wired its DoWork,
    /// ProgressChanged and RunWorkerCompleted handlers.
    /// </summary>
    public ProgressForm(string arg, bool hideShow)
    {
        InitializeComponent();
        SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        SetStyle(ControlStyles.UserPaint, true);
        SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        BackgroundWorker1.RunWorkerAsync(arg);
        CancelButton.Visible = hideShow;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        BackgroundWorker1 = new BackgroundWorker();
        ToolStripContainer2 = new ToolStripContainer();
        CancelButton = new Button();
        MessageLabel = new Label();
        DetailsLabel = new Label();
        ProgressBar1 = new RatingBar();
        ToolStripContainer2.ContentPanel.SuspendLayout();
        ToolStripContainer2.SuspendLayout();
        SuspendLayout();
        BackgroundWorker1.WorkerReportsProgress = true;
        BackgroundWorker1.WorkerSupportsCancellation = true;
        BackgroundWorker1.DoWork += BackgroundWorker1_DoWork;
        BackgroundWorker1.ProgressChanged += BackgroundWorker1_ProgressChanged;
        BackgroundWorker1.RunWorkerCompleted += BackgroundWorker1_RunWorkerCompleted;
        ToolStripContainer2.ContentPanel.BackgroundImage = ImageResources.ProgressBackgroundImage();
        ToolStripContainer2.ContentPanel.Controls.Add(CancelButton);
        ToolStripContainer2.ContentPanel.Controls.Add(MessageLabel);
        ToolStripContainer2.ContentPanel.Controls.Add(DetailsLabel);
        ToolStripContainer2.ContentPanel.Controls.Add(ProgressBar1);
        ToolStripContainer2.ContentPanel.ForeColor = Color.Black;
        ToolStripContainer2.ContentPanel.RenderMode = ToolStripRenderMode.Professional;
        ToolStripContainer2.ContentPanel.Size = new Size(444, 134);
        ToolStripContainer2.Dock = DockStyle.Fill;
        ToolStripContainer2.Location = new Point(0, 0);
        ToolStripContainer2.Name = StringTable.efe(805533269);
        ToolStripContainer2.Size = new Size(444, 134);
        ToolStripContainer2.TabIndex = 3;
        ToolStripContainer2.Text = StringTable.efe(805533269);
        ToolStripContainer2.TopToolStripPanelVisible = false;
        CancelButton.BackColor = SystemColors.Control;
        CancelButton.FlatStyle = FlatStyle.System;
        CancelButton.Font = new Font(StringTable.efe(805504744), 7.2f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        CancelButton.Location = new Point(348, 99);
        CancelButton.Margin = new Padding(0);
        CancelButton.Name = StringTable.efe(805506163);
        CancelButton.Size = new Size(87, 26);
        CancelButton.TabIndex = 1;
        CancelButton.Text = StringTable.efe(805510403);
        CancelButton.UseVisualStyleBackColor = false;
        CancelButton.Click += CancelButton_Click;
        MessageLabel.AutoEllipsis = true;
        MessageLabel.BackColor = Color.Transparent;
        MessageLabel.Location = new Point(12, 10);
        MessageLabel.Name = StringTable.efe(805503004);
        MessageLabel.Size = new Size(420, 22);
        MessageLabel.TabIndex = 2;
        MessageLabel.TextAlign = ContentAlignment.MiddleLeft;
        DetailsLabel.AutoEllipsis = true;
        DetailsLabel.BackColor = Color.Transparent;
        DetailsLabel.Location = new Point(12, 38);
        DetailsLabel.Name = StringTable.efe(805509790);
        DetailsLabel.Size = new Size(420, 22);
        DetailsLabel.TabIndex = 4;
        DetailsLabel.TextAlign = ContentAlignment.MiddleLeft;
        ProgressBar1.SetBorderColor(Color.White);
        ProgressBar1.SetBarStartColor(Color.FromArgb(230, 156, 92));
        ProgressBar1.SetBarEndColor(Color.FromArgb(180, 94, 18));
        ProgressBar1.SetLabelColor(Color.Black);
        ProgressBar1.Font = new Font(StringTable.efe(805504744), 10f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
        ProgressBar1.SetLabelStyle(BarLabelStyle.Text);
        ProgressBar1.Location = new Point(12, 70);
        ProgressBar1.Name = StringTable.efe(805473642);
        ProgressBar1.SetValue(75);
        ProgressBar1.SetMaximum(100);
        ProgressBar1.SetMinimum(0);
        ProgressBar1.Size = new Size(423, 23);
        ProgressBar1.SetBarPadding((byte)0);
        ProgressBar1.SetStepCount((byte)1);
        ProgressBar1.TabIndex = 0;
        ProgressBar1.Text = StringTable.efe(805473617);
        ProgressBar1.SetBorderWidth((byte)0);
        AutoScaleDimensions = new SizeF(9.0f, 17.0f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(444, 134);
        ControlBox = false;
        Controls.Add(ToolStripContainer2);
        DoubleBuffered = true;
        Font = new Font(StringTable.efe(805504744), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.efe(805473611);
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.efe(805473464);
        Load += ProgressForm_Load;
        ToolStripContainer2.ContentPanel.ResumeLayout(false);
        ToolStripContainer2.ResumeLayout(false);
        ToolStripContainer2.PerformLayout();
        ResumeLayout(false);
    }

    private void ProgressForm_Load(object sender, EventArgs e)
    {
    }

    protected override CreateParams CreateParams
    {
        get
        {
            var cp = base.CreateParams;
            cp.ExStyle |= 0x2000000;
            return cp;
        }
    }

    /// <summary>
    /// Completed is private, so these two methods are the only way for outside code to subscribe or
    /// unsubscribe.
    /// </summary>
    public void AddCompleted(EventHandler value)
    {
        Completed += value;
    }

    public void RemoveCompleted(EventHandler value)
    {
        Completed -= value;
    }

    private delegate void SetProgressDelegate(int newValue);

    /// <summary>
    /// When called off the UI thread, it queues itself on the bar's thread with BeginInvoke and
    /// returns without waiting. On the UI thread it sets the bar value directly. SetMessage,
    /// SetDetails and SetPercentage use the same pattern.
    /// </summary>
    private void SetProgress(int newValue)
    {
        if (this.InvokeRequired)
        {
            SetProgressDelegate d = new SetProgressDelegate(SetProgress);
            ProgressBar1.BeginInvoke(d, new object[] { newValue });
        }
        else
        {
            ProgressBar1.SetValue(newValue);
        }
    }

    private delegate void SetStatusDelegate(string newValue);

    private void SetMessage(string newValue)
    {
        if (this.InvokeRequired)
        {
            SetStatusDelegate d = new SetStatusDelegate(SetMessage);
            MessageLabel.BeginInvoke(d, new object[] { newValue });
        }
        else
        {
            MessageLabel.Text = newValue;
        }
    }

    private delegate void SetDetailDelegate(string newValue);

    /// <summary>
    /// An empty details string is ignored, so the previous details text stays on screen.
    /// </summary>
    private void SetDetails(string newValue)
    {
        if (newValue.Length > 0)
        {
            if (this.InvokeRequired)
            {
                SetDetailDelegate d = new SetDetailDelegate(SetDetails);
                DetailsLabel.BeginInvoke(d, new object[] { newValue });
            }
            else
            {
                DetailsLabel.Text = newValue;
            }
        }
    }

    private delegate void SetProgressTextDelegate(string newValue);

    private void SetPercentage(string newValue)
    {
        if (this.InvokeRequired)
        {
            SetProgressTextDelegate d = new SetProgressTextDelegate(SetPercentage);
            ProgressBar1.BeginInvoke(d, new object[] { newValue });
        }
        else
        {
            // The bar text is the number followed by a fixed suffix from the string table.
            ProgressBar1.Text = newValue + StringTable.efe(805511256);
        }
    }

    /// <summary>
    /// Both cultures are set to invariant on the worker thread, so number and date formatting
    /// inside the tasks does not depend on the user's locale. Each task receives the worker so it
    /// can report progress. An argument that matches no task ends the work with no effect.
    /// </summary>
    private void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
    {
        System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
        System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

        string task = e.Argument.ToString();
        if (task == null)
        {
            return;
        }

        if (task == StringTable.efe(805468858))
        {
            LeagueTasks.BuildNewLeague(BackgroundWorker1);
        }
        else if (task == StringTable.efe(805468852))
        {
            LeagueTasks.LoadLeague(BackgroundWorker1);
        }
        else if (task == StringTable.efe(805506715))
        {
            LeagueTasks.SaveLeagueFile(BackgroundWorker1);
        }
        else if (task == StringTable.efe(805541651))
        {
            LeagueTasks.SimulatePendingGames(BackgroundWorker1);
        }
        else if (task == StringTable.efe(805530072))
        {
            LeagueTasks.SimulateSeasonGames(BackgroundWorker1);
        }
        else if (task == StringTable.efe(805535753))
        {
            LeagueTasks.DownloadLeague(BackgroundWorker1);
        }
        else if (task == StringTable.efe(805472022))
        {
            // Auto-save is switched on before the upload, HTML export and CSV export tasks, but
            // not before any of the other tasks.
            SessionState.IsAutoSaveEnabled = true;
            LeagueTasks.UploadLeague(BackgroundWorker1);
        }
        else if (task == StringTable.efe(805558562))
        {
            SessionState.IsAutoSaveEnabled = true;
            LeagueTasks.WriteLeagueHtmlExports(BackgroundWorker1);
        }
        else if (task == StringTable.efe(805470309))
        {
            SessionState.IsAutoSaveEnabled = true;
            LeagueTasks.ExportCsvTables(BackgroundWorker1);
        }
    }

    /// <summary>
    /// For example, UserState "Saving|Team 3" sets the message to "Saving" and the details to "Team
    /// 3". "Saving" alone updates only the message. Any text after a second '|' is ignored.
    /// </summary>
    private void BackgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
        SetProgress(e.ProgressPercentage);
        SetPercentage(e.ProgressPercentage.ToString());

        if (e.UserState != null)
        {
            string[] arg = e.UserState.ToString().Split('|');
            SetMessage(arg[0]);
            if (arg.Length > 1)
                SetDetails(arg[1]);
        }
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
        // CancelAsync only raises the worker's cancellation flag. The running task stops only if
        // it checks that flag itself.
        BackgroundWorker1.CancelAsync();
    }

    /// <summary>
    /// If the task failed, Completed is not raised. On success this handler does not close the
    /// form.
    /// </summary>
    private void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
        if (e.Error != null)
        {
            MessageBox.Show(this, e.Error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            DialogResult = DialogResult.Abort;
            Close();
            return;
        }
        Completed.Invoke(this, EventArgs.Empty);
    }
}
