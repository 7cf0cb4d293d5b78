/*
 * Shows a caller-supplied HTML string in a NavigationBrowser that fills a fixed-border tool
 * window. The constructor builds the controls first, because wb only exists after FormInit. It
 * then replaces the designer caption with ttl and hands txt to the browser as DocumentText.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
namespace PFS
{
	/// <summary>
	/// HTML Report Viewer report form.
	/// </summary>
	public sealed class HtmlViewerDialog : DraggableForm
	{
		private NavigationBrowser wb;
		private System.ComponentModel.IContainer components = null;

		public HtmlViewerDialog(string ttl, string txt) : base()
		{
			FormInit();
			this.Text = ttl;
			wb.DocumentText = txt;
		}
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
			GC.SuppressFinalize(this);
		}
		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void FormInit()
		{
			// The container is passed to NavigationBrowser's constructor and disposed again in
			// Dispose.
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HtmlViewerDialog));
			this.wb = new NavigationBrowser(this.components);
			this.SuspendLayout();
			// 
			// wb
			//
			this.wb.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wb.SetPendingHtml(null);
			this.wb.IsWebBrowserContextMenuEnabled = true;
			this.wb.Location = new System.Drawing.Point(0, 0);
			this.wb.MinimumSize = new System.Drawing.Size(20, 20);
			this.wb.Name = StringTable.GetString(805506075);
			// Script errors in the shown HTML do not raise dialogs; browser keyboard shortcuts are
			// off while the context menu stays on.
			this.wb.ScriptErrorsSuppressed = true;
			this.wb.Size = new System.Drawing.Size(634, 456);
			this.wb.TabIndex = 0;
			this.wb.WebBrowserShortcutsEnabled = false;
			// 
			// HtmlViewerDialog
			// 
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(634, 456);
			this.Controls.Add(this.wb);
			this.Font = new System.Drawing.Font(StringTable.GetString(805504744), 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.GetString(805507066))));
			this.MaximizeBox = false;
			// The 640x480 to 1024x768 limits apply to the whole window, while ClientSize is
			// 634x456.
			this.MaximumSize = new System.Drawing.Size(1024, 768);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(640, 480);
			this.Name = StringTable.GetString(805531208);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = StringTable.GetString(805530034);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
