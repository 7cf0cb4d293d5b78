/*
 * Shows a fixed tool window filled by a player comparison panel and, when the form loads, selects
 * the player whose id was passed to the constructor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PFS
{
    public sealed class ImageDialog : DraggableForm
    {
        private IContainer components;

        private PlayerComparisonPanel comparisonPanel;

        private readonly int playerId = 0;

        public ImageDialog(int playerId)
        {
            this.InitializeComponent();
            this.playerId = playerId;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ImageDialog));
            this.comparisonPanel = new PlayerComparisonPanel();
            base.SuspendLayout();
            this.comparisonPanel.BackgroundImage = (Image)componentResourceManager.GetObject(StringTable.efe(805511630));
            this.comparisonPanel.BackgroundImageLayout = ImageLayout.Stretch;
            this.comparisonPanel.Dock = DockStyle.Fill;
            this.comparisonPanel.ForeColor = Color.White;
            this.comparisonPanel.Location = new Point(0, 0);
            this.comparisonPanel.Name = StringTable.efe(805511450);
            this.comparisonPanel.Size = new Size(980, 676);
            this.comparisonPanel.TabIndex = 0;
            base.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoScroll = true;
            base.ClientSize = new Size(980, 676);
            base.Controls.Add(this.comparisonPanel);
            base.Font = new Font(StringTable.efe(805504744), 7.8f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = StringTable.efe(805511430);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.efe(805511513);
            base.Load += new EventHandler(this.ImageDialog_Load);
            base.ResumeLayout(false);
        }

        private void ImageDialog_Load(object sender, EventArgs e)
        {
            // Zero is the field's default and means no player was given, so the panel keeps its
            // own selection.
            if (this.playerId == 0)
            {
                return;
            }
            this.comparisonPanel.SelectPlayerById(this.playerId);
        }
    }
}
