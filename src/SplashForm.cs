using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A small borderless window that shows one line of text while a long task runs. The caller sets
/// the owner, shows it, places it and closes it when the task is done.
/// </summary>
public sealed class SplashForm : DraggableForm
{
    private Label messageLabel;

    public SplashForm(string message)
    {
        this.messageLabel = new Label();
        this.SuspendLayout();
        this.messageLabel.Dock = DockStyle.Fill;
        this.messageLabel.TextAlign = ContentAlignment.MiddleCenter;
        this.messageLabel.Text = message;
        this.ClientSize = new Size(300, 80);
        this.Controls.Add(this.messageLabel);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.ControlBox = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.Manual;
        this.Text = message;
        this.ResumeLayout(false);
    }
}
