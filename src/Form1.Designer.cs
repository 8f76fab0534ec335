namespace WindowsApplication1
{
	using Microsoft.VisualBasic.CompilerServices;
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	public partial class Form1 : global::System.Windows.Forms.Form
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

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::WindowsApplication1.Form1));
			this.Timer1 = new System.Windows.Forms.Timer(this.components);
			this.NotifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.Timer2 = new System.Windows.Forms.Timer(this.components);
			this.Timer3 = new System.Windows.Forms.Timer(this.components);
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.Label1 = new System.Windows.Forms.Label();
			this.Timer_cpu = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
			this.SuspendLayout();
			//
			//Timer1
			//
			this.Timer1.Interval = 10;
			//
			//NotifyIcon1
			//
			this.NotifyIcon1.BalloonTipTitle = "Wake Up!";
			this.NotifyIcon1.Icon = (System.Drawing.Icon)resources.GetObject("NotifyIcon1.Icon");
			this.NotifyIcon1.Text = "Wake Up";
			this.NotifyIcon1.Visible = true;
			//
			//Timer2
			//
			this.Timer2.Interval = 1000;
			//
			//Timer3
			//
			this.Timer3.Interval = 1000;
			//
			//PictureBox1
			//
			this.PictureBox1.Cursor = System.Windows.Forms.Cursors.Cross;
			this.PictureBox1.Location = new System.Drawing.Point(0, 0);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(100, 50);
			this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.PictureBox1.TabIndex = 0;
			this.PictureBox1.TabStop = false;
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Label1.ForeColor = System.Drawing.Color.FromArgb(192, 192, 0);
			this.Label1.Location = new System.Drawing.Point(-1, -1);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(32, 12);
			this.Label1.TabIndex = 1;
			this.Label1.Text = "Label1";
			//
			//Timer_cpu
			//
			this.Timer_cpu.Enabled = true;
			this.Timer_cpu.Interval = 30000;
			//
			//Form1
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(293, 271);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.PictureBox1);
			this.Cursor = System.Windows.Forms.Cursors.Cross;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Form1";
			this.Opacity = 0;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Form1";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		internal virtual global::System.Windows.Forms.PictureBox PictureBox1 {
			get { return _PictureBox1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _PictureBox1 = value; }
		}
		private global::System.Windows.Forms.PictureBox _PictureBox1;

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

		internal virtual global::System.Windows.Forms.NotifyIcon NotifyIcon1 {
			get { return _NotifyIcon1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				global::System.Windows.Forms.MouseEventHandler eventHandler = NotifyIcon1_MouseClick;
				if (_NotifyIcon1 != null) {
					_NotifyIcon1.MouseClick -= eventHandler;
				}
				_NotifyIcon1 = value;
				if (_NotifyIcon1 != null) {
					_NotifyIcon1.MouseClick += eventHandler;
				}
			}
		}
		private global::System.Windows.Forms.NotifyIcon _NotifyIcon1;

		internal virtual global::System.Windows.Forms.Timer Timer2 {
			get { return _Timer2; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				global::System.EventHandler eventHandler = Timer2_Tick;
				if (_Timer2 != null) {
					_Timer2.Tick -= eventHandler;
				}
				_Timer2 = value;
				if (_Timer2 != null) {
					_Timer2.Tick += eventHandler;
				}
			}
		}
		private global::System.Windows.Forms.Timer _Timer2;

		internal virtual global::System.Windows.Forms.Timer Timer3 {
			get { return _Timer3; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				global::System.EventHandler eventHandler = Timer3_Tick;
				if (_Timer3 != null) {
					_Timer3.Tick -= eventHandler;
				}
				_Timer3 = value;
				if (_Timer3 != null) {
					_Timer3.Tick += eventHandler;
				}
			}
		}
		private global::System.Windows.Forms.Timer _Timer3;

		internal virtual global::System.Windows.Forms.Label Label1 {
			get { return _Label1; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { _Label1 = value; }
		}
		private global::System.Windows.Forms.Label _Label1;

		internal virtual global::System.Windows.Forms.Timer Timer_cpu {
			get { return _Timer_cpu; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set {
				global::System.EventHandler eventHandler = Timer_cpu_Tick;
				if (_Timer_cpu != null) {
					_Timer_cpu.Tick -= eventHandler;
				}
				_Timer_cpu = value;
				if (_Timer_cpu != null) {
					_Timer_cpu.Tick += eventHandler;
				}
			}
		}
		private global::System.Windows.Forms.Timer _Timer_cpu;
	}
}
