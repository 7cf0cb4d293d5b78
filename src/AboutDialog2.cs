using System;

internal sealed partial class AboutDialog2 : DraggableForm
{
    private System.ComponentModel.IContainer components;

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;

    private System.Windows.Forms.PictureBox logoPictureBox;

    private System.Windows.Forms.Label productNameLabel;

    private System.Windows.Forms.Label versionLabel;

    private System.Windows.Forms.Label copyrightLabel;

    private System.Windows.Forms.Label companyNameLabel;

    private System.Windows.Forms.Label descriptionLabel;

    private System.Windows.Forms.RichTextBox descriptionTextBox;

    public AboutDialog2()
    {
        this.InitializeComponent();
        this.Text = string.Format(StringTable.efe(805504950), new object[0]);
        this.productNameLabel.Text = StringTable.efe(805504898);
        // Cleared first so that the later += appends either to empty text or to the deployment
        // line.
        this.versionLabel.Text = string.Empty;
        if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
        {
            this.versionLabel.Text = string.Format(StringTable.efe(805504984), System.Deployment.Application.ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString(), System.Environment.NewLine);
        }
        // If reading the assembly version throws, the error is swallowed and the label keeps
        // whatever was set before, so the dialog still opens.
        try
        {
            this.versionLabel.Text += string.Format(StringTable.efe(805504824), GameDataUtilities.GetAssemblyVersion());
        }
        catch
        {
        }
        this.copyrightLabel.Text = StringTable.efe(805504805);
        this.companyNameLabel.Text = StringTable.efe(805504892);
        this.descriptionLabel.Text = string.Format(StringTable.efe(805504864), System.Environment.NewLine);
    }

    protected override void Dispose(bool disposing)
    {
        // components is null when the designer added no container-managed component.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
}
