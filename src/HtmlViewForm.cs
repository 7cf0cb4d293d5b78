/*
 * Displays the current league's report as HTML in a browser control that fills a fixed-size tool
 * window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PFS;
using static PFS.Enums;

public sealed class HtmlViewForm : DraggableForm {
    NavigationBrowser webBrowserReport;
    IContainer components;

    public HtmlViewForm () {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing) {
        if(disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
        GC.SuppressFinalize(this);
    }

    void InitializeComponent() {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(HtmlViewForm));
        webBrowserReport = new NavigationBrowser(components);
        SuspendLayout();

        webBrowserReport.Dock = DockStyle.Fill;
        webBrowserReport.SetPendingHtml(null);
        webBrowserReport.IsWebBrowserContextMenuEnabled = true;
        webBrowserReport.Location = new Point(0, 0);
        webBrowserReport.MinimumSize = new Size(20, 20);
        webBrowserReport.Name = StringTable.Get(805506075);
        webBrowserReport.ScriptErrorsSuppressed = true;
        webBrowserReport.Size = new Size(874, 456);
        webBrowserReport.TabIndex = 0;
        webBrowserReport.WebBrowserShortcutsEnabled = false;

        AutoScroll = true;
        ClientSize = new Size(874, 456);
        Controls.Add(webBrowserReport);
        Font = new Font(StringTable.Get(805504744), 8.25f);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Icon = (Icon) resources.GetObject(StringTable.Get(805507066));
        MaximizeBox = false;
        MaximumSize = new Size(1024, 768);
        MinimizeBox = false;
        MinimumSize = new Size(640, 480);
        Name = StringTable.Get(805536652);
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.Get(805536754);
        Load += HtmlViewForm_Load;
        ResumeLayout(false);
    }

    /// <summary>
    /// The report is built only when the form loads, so later league changes are not shown.
    /// </summary>
    void HtmlViewForm_Load(object sender, EventArgs e) {
        webBrowserReport.DocumentText = SessionState.CurrentLeague.BuildReport(HtmlFormat.Internal);
    }
}
