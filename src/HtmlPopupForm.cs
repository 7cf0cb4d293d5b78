/*
 * Shows a caller-supplied HTML string in a fixed tool window with a caller-supplied title and
 * size, centered over its owner. The constructor only stores these values. The Load handler
 * applies them, so caption, page and size take effect when the form is first shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using PFS;

public sealed class HtmlPopupForm : DraggableForm
{
    private readonly string fileName;
    private readonly string _htmlToDisplay;
    private readonly int height;
    private readonly int width;
    private IContainer components;
    private NavigationBrowser htmlDisplay;

    public HtmlPopupForm(string title, string htmlToDisplay, int height = 600, int width = 400)
    {
        InitializeComponent();
        // The fields are crossed over: fileName holds the HTML and _htmlToDisplay holds the title.
        // The Load handler reads them the same way round.
        fileName = htmlToDisplay;
        _htmlToDisplay = title;
        this.height = height;
        this.width = width;
    }

    private void PopupWindow_Load(object sender, EventArgs e)
    {
        Text = _htmlToDisplay;
        htmlDisplay.DocumentText = fileName;
        // These replace the designer's 294 by 372 client size with the constructor's values, 600
        // high by 400 wide by default.
        Height = height;
        Width = width;
        // Owner must be set, as Show(owner) does. With an owner at (100, 100) sized 1000 by 800
        // and the default 400 by 600 popup, X = 100 + 300 = 400 and Y = 100 + 100 = 200.
        Location = new Point(Owner.Location.X + (Owner.Width - Width)/2,
                             Owner.Location.Y + (Owner.Height - Height)/2);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) components.Dispose();

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof (HtmlPopupForm));
        htmlDisplay = new NavigationBrowser(components);
        SuspendLayout();
        htmlDisplay.Dock = DockStyle.Fill;
        htmlDisplay.SetPendingHtml(null);
        htmlDisplay.Location = new Point(0, 0);
        htmlDisplay.MinimumSize = new Size(20, 20);
        htmlDisplay.Name = "htmlDisplay";
        htmlDisplay.ScriptErrorsSuppressed = true;
        htmlDisplay.ScrollBarsEnabled = false;
        htmlDisplay.Size = new Size(294, 372);
        htmlDisplay.TabIndex = 1;
        htmlDisplay.WebBrowserShortcutsEnabled = false;
        AutoScaleDimensions = new System.Drawing.SizeF(9f, 17f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(294, 372);
        Controls.Add(htmlDisplay);
        Font = new Font("Microsoft Sans Serif", 8.25f);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Icon = (Icon) componentResourceManager.GetObject("$this.Icon");
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "PopupWindow";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Load += new EventHandler(PopupWindow_Load);
        ResumeLayout(false);
    }
}
