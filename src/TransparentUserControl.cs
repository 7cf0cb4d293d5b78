/*
 * A user control with a transparent background that does its own double-buffered painting and
 * redraws fully whenever it is resized.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class TransparentUserControl : UserControl
{
    private IContainer components;

    public TransparentUserControl()
    {
        this.InitializeComponent();
        this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        this.SetStyle(ControlStyles.UserPaint, true);
        this.SetStyle(ControlStyles.DoubleBuffer, true);
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        // On every resize the whole control is redrawn, not just the newly exposed area.
        this.SetStyle(ControlStyles.ResizeRedraw, true);
        this.SetStyle(ControlStyles.UserPaint, true);
        // Setting BackColor to Transparent only works after this style is enabled.
        this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        base.BackColor = Color.Transparent;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Name = "PictureBoxEx";
        this.ResumeLayout(false);
    }
}
