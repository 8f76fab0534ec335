namespace WindowsApplication1
{
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	// The clock shown at the top right of the slideshow.
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	public partial class Form4 : global::System.Windows.Forms.Form
	{

		//Form overrides dispose to clean up the component list.
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		private System.ComponentModel.IContainer components;

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Label1 = new System.Windows.Forms.Label();
			this.Timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			//
			//Label1
			//
			this.Label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.Label1.ForeColor = System.Drawing.Color.FromArgb(192, 192, 0);
			this.Label1.Name = "Label1";
			this.Label1.Text = "00:00";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//Timer1
			//
			this.Timer1.Interval = 1000;
			//
			//Form4
			//
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(80, 30);
			this.Controls.Add(this.Label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Form4";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Form4";
			this.TopMost = true;
			this.ResumeLayout(false);

		}

		internal virtual global::System.Windows.Forms.Label Label1 { get; set; }

		internal virtual global::System.Windows.Forms.Timer Timer1 {
			get { return _Timer1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				global::System.EventHandler eventHandler = Timer1_Tick;
				if (_Timer1 != null) {
					_Timer1.Tick -= eventHandler;
				}
				_Timer1 = value;
				if (_Timer1 != null) {
					_Timer1.Tick += eventHandler;
				}
			}
		}
		private global::System.Windows.Forms.Timer _Timer1;
	}
}
