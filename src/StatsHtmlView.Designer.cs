partial class StatsHtmlView
{
    private NavigationBrowser browser;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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
        this.components = new System.ComponentModel.Container();
        this.browser = new NavigationBrowser(this.components);
        this.SuspendLayout();
        // 
        // toi
        // 
        this.browser.Dock = System.Windows.Forms.DockStyle.Fill;
        this.browser.SetPendingHtml(null);
        this.browser.Location = new System.Drawing.Point(0, 0);
        this.browser.MinimumSize = new System.Drawing.Size(20, 20);
        this.browser.Name = "toi";
        this.browser.ScriptErrorsSuppressed = true;
        this.browser.Size = new System.Drawing.Size(504, 384);
        this.browser.TabIndex = 3;
        this.browser.WebBrowserShortcutsEnabled = false;
        // 
        // Uc_HTMLPanel
        // 
        this.BackColor = System.Drawing.Color.White;
        this.Controls.Add(this.browser);
        this.ForeColor = System.Drawing.Color.Black;
        this.Name = "Uc_HTMLPanel";
        this.Size = new System.Drawing.Size(504, 384);
        this.EnabledChanged += new System.EventHandler(this.StatsHtmlView_EnabledChanged);
        this.ResumeLayout(false);

    }

    #endregion
}
