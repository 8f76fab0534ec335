namespace WindowsApplication1
{
	using System;
	using System.Windows.Forms;

	public partial class Form3
	{
		public Form3()
		{
			FormClosing += new FormClosingEventHandler(Form3_FormClosing);
			InitializeComponent();
			Button1.Click += new EventHandler(Button1_Click);
			Button2.Click += new EventHandler(Button2_Click);
			Button3.Click += new EventHandler(Button3_Click);
		}

		private void Form3_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The setup form is a default instance: closing it only hides it, so its values stay.
			// A folder or formats changed here are scanned again before the next show.
			if (e.CloseReason == CloseReason.UserClosing) {
				e.Cancel = true;
				Hide();
				My.MyProject.Forms.Form1.scanned = false;
				My.MyProject.Forms.Form1.Timer2.Enabled = true;
			}
		}

		private void Button1_Click(object sender, EventArgs e)
		{
			//OK
			My.MyProject.Forms.Form1.scandir();
			if (My.MyProject.Forms.Form1.scanned) {
				Hide();
				My.MyProject.Forms.Form1.Timer2.Enabled = true;
			}
		}

		private void Button2_Click(object sender, EventArgs e)
		{
			//Test
			My.MyProject.Forms.Form1.scandir();
			if (My.MyProject.Forms.Form1.scanned) {
				Hide();
				My.MyProject.Forms.Form1.test();
			}
		}

		private void Button3_Click(object sender, EventArgs e)
		{
			//Exit, through Form1_FormClosing, which saves the settings. The tray icon goes first, as
			//in Form1_Load, since Mono would otherwise remove it after the display is gone.
			My.MyProject.Forms.Form1.NotifyIcon1.Visible = false;
			My.MyProject.Forms.Form1.Close();
		}
	}
}
