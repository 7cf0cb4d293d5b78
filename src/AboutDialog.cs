/// <summary>
/// Shows a fixed tool window with a logo beside read-only resource text and an OK button. It closes
/// when OK is clicked, or by itself once Load has started a 10000 ms timer whose first tick calls
/// Close.
/// </summary>
internal sealed class AboutDialog : DraggableForm {
	private System.ComponentModel.IContainer components=null;
	private System.Windows.Forms.TableLayoutPanel layoutPanel;
	private System.Windows.Forms.Timer closeTimer;
	private System.Windows.Forms.Button okButton;
	private System.Windows.Forms.RichTextBox infoTextBox;
	private System.Windows.Forms.PictureBox logoPictureBox;
	public AboutDialog() {
		InitializeComponent();
		System.Windows.Forms.Application.DoEvents();
	}
	protected override void Dispose(bool disposing) {
		if (disposing&&components!=null) {
			components.Dispose();
		}

		base.Dispose(disposing);
	}
	private void InitializeComponent() {
		components=new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(AboutDialog));
		layoutPanel=new System.Windows.Forms.TableLayoutPanel();
		infoTextBox=new System.Windows.Forms.RichTextBox();
		logoPictureBox=new System.Windows.Forms.PictureBox();
		okButton=new System.Windows.Forms.Button();
		closeTimer=new System.Windows.Forms.Timer(components);
		layoutPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(logoPictureBox)).BeginInit();
		SuspendLayout();
		layoutPanel.BackColor=System.Drawing.Color.Transparent;
		layoutPanel.ColumnCount=2;
		layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,45f));
		layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent,55f));
		layoutPanel.Controls.Add(infoTextBox,1,0);
		layoutPanel.Controls.Add(logoPictureBox,0,0);
		layoutPanel.Location=new System.Drawing.Point(9,9);
		layoutPanel.Name=StringTable.Get(805504643);
		layoutPanel.RowCount=1;
		layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent,100f));
		layoutPanel.Size=new System.Drawing.Size(592,302);
		layoutPanel.TabIndex=0;
		infoTextBox.BackColor=System.Drawing.Color.LightGray;
		infoTextBox.Dock=System.Windows.Forms.DockStyle.Fill;
		infoTextBox.Font=new System.Drawing.Font(StringTable.Get(805504744),7.8f,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
		infoTextBox.ForeColor=System.Drawing.Color.Black;
		infoTextBox.Location=new System.Drawing.Point(269,3);
		infoTextBox.Name=StringTable.Get(805504705);
		infoTextBox.ReadOnly=true;
		infoTextBox.Size=new System.Drawing.Size(320,296);
		infoTextBox.TabIndex=23;
		infoTextBox.Text=resources.GetString(StringTable.Get(805530728));
		logoPictureBox.BackgroundImage=ImageResources.ImageResource18();
		logoPictureBox.BackgroundImageLayout=System.Windows.Forms.ImageLayout.Zoom;
		logoPictureBox.Dock=System.Windows.Forms.DockStyle.Fill;
		logoPictureBox.Location=new System.Drawing.Point(3,3);
		logoPictureBox.Name=StringTable.Get(805503412);
		logoPictureBox.Size=new System.Drawing.Size(260,296);
		logoPictureBox.SizeMode=System.Windows.Forms.PictureBoxSizeMode.CenterImage;
		logoPictureBox.TabIndex=24;
		logoPictureBox.TabStop=false;
		okButton.Anchor=System.Windows.Forms.AnchorStyles.Right;
		okButton.BackColor=System.Drawing.SystemColors.Control;
		okButton.DialogResult=System.Windows.Forms.DialogResult.OK;
		okButton.FlatStyle=System.Windows.Forms.FlatStyle.System;
		okButton.Location=new System.Drawing.Point(269,325);
		okButton.Name=StringTable.Get(805479230);
		okButton.Size=new System.Drawing.Size(75,24);
		okButton.TabIndex=22;
		okButton.Text=StringTable.Get(805503050);
		okButton.UseVisualStyleBackColor=false;
		okButton.Click+=new System.EventHandler(OkButton_Click);
		closeTimer.Interval=10000;
		closeTimer.Tick+=new System.EventHandler(CloseTimer_Tick);
		AutoScaleDimensions=new System.Drawing.SizeF(6f,13f);
		AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
		BackColor=System.Drawing.SystemColors.Control;
		BackgroundImage=((System.Drawing.Image)(resources.GetObject(StringTable.Get(805503237))));
		BackgroundImageLayout=System.Windows.Forms.ImageLayout.Center;
		ClientSize=new System.Drawing.Size(613,361);
		Controls.Add(layoutPanel);
		Controls.Add(okButton);
		DoubleBuffered=true;
		FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		MaximizeBox=false;
		MinimizeBox=false;
		Name=StringTable.Get(805481512);
		Padding=new System.Windows.Forms.Padding(9);
		ShowIcon=false;
		StartPosition=System.Windows.Forms.FormStartPosition.CenterScreen;
		Text=StringTable.Get(805481499);
		Load+=new System.EventHandler(AboutDialog_Load);
		layoutPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(logoPictureBox)).EndInit();
		ResumeLayout(false);
	}
	private void CloseTimer_Tick(object sender,System.EventArgs e) {
		Close();
	}
	private void AboutDialog_Load(object sender,System.EventArgs e) {
		// The ten-second countdown begins when the form loads, not when it is constructed.
		closeTimer.Start();
	}
	private void OkButton_Click(object sender,System.EventArgs e) {
		Close();
	}
}
