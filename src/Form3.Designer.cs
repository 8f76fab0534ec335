namespace WindowsApplication1
{
	using System.Windows.Forms;

	// The setup form: the settings that Form1 reads, uses and saves.
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	public partial class Form3 : global::System.Windows.Forms.Form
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
			this.TextBox1 = new System.Windows.Forms.TextBox();
			this.CheckBox2 = new System.Windows.Forms.CheckBox();
			this.CheckBox3 = new System.Windows.Forms.CheckBox();
			this.CheckBox4 = new System.Windows.Forms.CheckBox();
			this.CheckBox5 = new System.Windows.Forms.CheckBox();
			this.CheckBox6 = new System.Windows.Forms.CheckBox();
			this.Label2 = new System.Windows.Forms.Label();
			this.TrackBar1 = new System.Windows.Forms.TrackBar();
			this.Label3 = new System.Windows.Forms.Label();
			this.TrackBar2 = new System.Windows.Forms.TrackBar();
			this.Label4 = new System.Windows.Forms.Label();
			this.TrackBar3 = new System.Windows.Forms.TrackBar();
			this.Label5 = new System.Windows.Forms.Label();
			this.TrackBar5 = new System.Windows.Forms.TrackBar();
			this.Label7 = new System.Windows.Forms.Label();
			this.TrackBar4 = new System.Windows.Forms.TrackBar();
			this.Label12 = new System.Windows.Forms.Label();
			this.TrackBar6 = new System.Windows.Forms.TrackBar();
			this.Label8 = new System.Windows.Forms.Label();
			this.TextBox3 = new System.Windows.Forms.TextBox();
			this.Label9 = new System.Windows.Forms.Label();
			this.TextBox2 = new System.Windows.Forms.TextBox();
			this.Label10 = new System.Windows.Forms.Label();
			this.TextBox4 = new System.Windows.Forms.TextBox();
			this.CheckBox1 = new System.Windows.Forms.CheckBox();
			this.CheckBox7 = new System.Windows.Forms.CheckBox();
			this.CheckBox12 = new System.Windows.Forms.CheckBox();
			this.CheckBox8 = new System.Windows.Forms.CheckBox();
			this.CheckBox11 = new System.Windows.Forms.CheckBox();
			this.CheckBox10 = new System.Windows.Forms.CheckBox();
			this.CheckBox13 = new System.Windows.Forms.CheckBox();
			this.Label6 = new System.Windows.Forms.Label();
			this.Button1 = new System.Windows.Forms.Button();
			this.Button2 = new System.Windows.Forms.Button();
			this.Button3 = new System.Windows.Forms.Button();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			//
			//Label1
			//
			this.Label1.Location = new System.Drawing.Point(12, 15);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(190, 18);
			this.Label1.Text = "Picture folder:";
			//
			//TextBox1
			//
			this.TextBox1.Location = new System.Drawing.Point(210, 12);
			this.TextBox1.Name = "TextBox1";
			this.TextBox1.Size = new System.Drawing.Size(290, 20);
			this.TextBox1.Text = "";
			//
			//CheckBox2
			//
			this.CheckBox2.Checked = true;
			this.CheckBox2.Location = new System.Drawing.Point(210, 38);
			this.CheckBox2.Name = "CheckBox2";
			this.CheckBox2.Size = new System.Drawing.Size(56, 22);
			this.CheckBox2.Text = "jpg";
			//
			//CheckBox3
			//
			this.CheckBox3.Checked = true;
			this.CheckBox3.Location = new System.Drawing.Point(268, 38);
			this.CheckBox3.Name = "CheckBox3";
			this.CheckBox3.Size = new System.Drawing.Size(56, 22);
			this.CheckBox3.Text = "png";
			//
			//CheckBox4
			//
			this.CheckBox4.Checked = true;
			this.CheckBox4.Location = new System.Drawing.Point(326, 38);
			this.CheckBox4.Name = "CheckBox4";
			this.CheckBox4.Size = new System.Drawing.Size(56, 22);
			this.CheckBox4.Text = "gif";
			//
			//CheckBox5
			//
			this.CheckBox5.Checked = true;
			this.CheckBox5.Location = new System.Drawing.Point(384, 38);
			this.CheckBox5.Name = "CheckBox5";
			this.CheckBox5.Size = new System.Drawing.Size(56, 22);
			this.CheckBox5.Text = "tif";
			//
			//CheckBox6
			//
			this.CheckBox6.Checked = true;
			this.CheckBox6.Location = new System.Drawing.Point(442, 38);
			this.CheckBox6.Name = "CheckBox6";
			this.CheckBox6.Size = new System.Drawing.Size(56, 22);
			this.CheckBox6.Text = "bmp";
			//
			//Label2
			//
			this.Label2.Location = new System.Drawing.Point(12, 74);
			this.Label2.Name = "Label2";
			this.Label2.Size = new System.Drawing.Size(190, 18);
			this.Label2.Text = "Start after idle (minutes):";
			//
			//TrackBar1
			//
			this.TrackBar1.Location = new System.Drawing.Point(210, 68);
			this.TrackBar1.Maximum = 60;
			this.TrackBar1.Minimum = 1;
			this.TrackBar1.Name = "TrackBar1";
			this.TrackBar1.Size = new System.Drawing.Size(290, 45);
			this.TrackBar1.TickFrequency = 5;
			this.TrackBar1.Value = 15;
			//
			//Label3
			//
			this.Label3.Location = new System.Drawing.Point(12, 119);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(190, 18);
			this.Label3.Text = "Seconds a picture (-5 = 0.5 s):";
			//
			//TrackBar2
			//
			this.TrackBar2.Location = new System.Drawing.Point(210, 113);
			this.TrackBar2.Maximum = 60;
			this.TrackBar2.Minimum = -9;
			this.TrackBar2.Name = "TrackBar2";
			this.TrackBar2.Size = new System.Drawing.Size(290, 45);
			this.TrackBar2.TickFrequency = 5;
			this.TrackBar2.Value = 30;
			//
			//Label4
			//
			this.Label4.Location = new System.Drawing.Point(12, 164);
			this.Label4.Name = "Label4";
			this.Label4.Size = new System.Drawing.Size(190, 18);
			this.Label4.Text = "Fade speed (thousandths a step):";
			//
			//TrackBar3
			//
			this.TrackBar3.Location = new System.Drawing.Point(210, 158);
			this.TrackBar3.Maximum = 50;
			this.TrackBar3.Minimum = 1;
			this.TrackBar3.Name = "TrackBar3";
			this.TrackBar3.Size = new System.Drawing.Size(290, 45);
			this.TrackBar3.TickFrequency = 5;
			this.TrackBar3.Value = 5;
			//
			//Label5
			//
			this.Label5.Location = new System.Drawing.Point(12, 209);
			this.Label5.Name = "Label5";
			this.Label5.Size = new System.Drawing.Size(190, 18);
			this.Label5.Text = "Opacity (%):";
			//
			//TrackBar5
			//
			this.TrackBar5.Location = new System.Drawing.Point(210, 203);
			this.TrackBar5.Maximum = 100;
			this.TrackBar5.Minimum = 10;
			this.TrackBar5.Name = "TrackBar5";
			this.TrackBar5.Size = new System.Drawing.Size(290, 45);
			this.TrackBar5.TickFrequency = 10;
			this.TrackBar5.Value = 100;
			//
			//Label7
			//
			this.Label7.Location = new System.Drawing.Point(12, 254);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(190, 18);
			this.Label7.Text = "Halt after (minutes):";
			//
			//TrackBar4
			//
			this.TrackBar4.Location = new System.Drawing.Point(210, 248);
			this.TrackBar4.Maximum = 600;
			this.TrackBar4.Minimum = 1;
			this.TrackBar4.Name = "TrackBar4";
			this.TrackBar4.Size = new System.Drawing.Size(290, 45);
			this.TrackBar4.TickFrequency = 30;
			this.TrackBar4.Value = 120;
			//
			//Label12
			//
			this.Label12.Location = new System.Drawing.Point(12, 299);
			this.Label12.Name = "Label12";
			this.Label12.Size = new System.Drawing.Size(190, 18);
			this.Label12.Text = "Processor load limit (%):";
			//
			//TrackBar6
			//
			this.TrackBar6.Location = new System.Drawing.Point(210, 293);
			this.TrackBar6.Maximum = 100;
			this.TrackBar6.Minimum = 1;
			this.TrackBar6.Name = "TrackBar6";
			this.TrackBar6.Size = new System.Drawing.Size(290, 45);
			this.TrackBar6.TickFrequency = 5;
			this.TrackBar6.Value = 5;
			//
			//Label8
			//
			this.Label8.Location = new System.Drawing.Point(12, 341);
			this.Label8.Name = "Label8";
			this.Label8.Size = new System.Drawing.Size(190, 18);
			this.Label8.Text = "Picture height (% of screen):";
			//
			//TextBox3
			//
			this.TextBox3.Location = new System.Drawing.Point(210, 338);
			this.TextBox3.Name = "TextBox3";
			this.TextBox3.Size = new System.Drawing.Size(80, 20);
			this.TextBox3.Text = "115";
			//
			//Label9
			//
			this.Label9.Location = new System.Drawing.Point(12, 368);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(190, 18);
			this.Label9.Text = "Extra height (px):";
			//
			//TextBox2
			//
			this.TextBox2.Location = new System.Drawing.Point(210, 365);
			this.TextBox2.Name = "TextBox2";
			this.TextBox2.Size = new System.Drawing.Size(80, 20);
			this.TextBox2.Text = "40";
			//
			//Label10
			//
			this.Label10.Location = new System.Drawing.Point(12, 395);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(190, 18);
			this.Label10.Text = "Smallest picture height (px):";
			//
			//TextBox4
			//
			this.TextBox4.Location = new System.Drawing.Point(210, 392);
			this.TextBox4.Name = "TextBox4";
			this.TextBox4.Size = new System.Drawing.Size(80, 20);
			this.TextBox4.Text = "400";
			//
			//CheckBox1
			//
			this.CheckBox1.Checked = true;
			this.CheckBox1.Location = new System.Drawing.Point(12, 425);
			this.CheckBox1.Name = "CheckBox1";
			this.CheckBox1.Size = new System.Drawing.Size(240, 22);
			this.CheckBox1.Text = "File name on the top line";
			//
			//CheckBox7
			//
			this.CheckBox7.Location = new System.Drawing.Point(260, 425);
			this.CheckBox7.Name = "CheckBox7";
			this.CheckBox7.Size = new System.Drawing.Size(240, 22);
			this.CheckBox7.Text = "Clock";
			//
			//CheckBox12
			//
			this.CheckBox12.Checked = true;
			this.CheckBox12.Location = new System.Drawing.Point(12, 450);
			this.CheckBox12.Name = "CheckBox12";
			this.CheckBox12.Size = new System.Drawing.Size(240, 22);
			this.CheckBox12.Text = "File names while fading in";
			//
			//CheckBox8
			//
			this.CheckBox8.Location = new System.Drawing.Point(260, 450);
			this.CheckBox8.Name = "CheckBox8";
			this.CheckBox8.Size = new System.Drawing.Size(240, 22);
			this.CheckBox8.Text = "Halt after the minutes above";
			//
			//CheckBox11
			//
			this.CheckBox11.Checked = true;
			this.CheckBox11.Location = new System.Drawing.Point(12, 475);
			this.CheckBox11.Name = "CheckBox11";
			this.CheckBox11.Size = new System.Drawing.Size(240, 22);
			this.CheckBox11.Text = "Fade pictures in";
			//
			//CheckBox10
			//
			this.CheckBox10.Location = new System.Drawing.Point(260, 475);
			this.CheckBox10.Name = "CheckBox10";
			this.CheckBox10.Size = new System.Drawing.Size(240, 22);
			this.CheckBox10.Text = "Skip small pictures";
			//
			//CheckBox13
			//
			this.CheckBox13.Location = new System.Drawing.Point(12, 500);
			this.CheckBox13.Name = "CheckBox13";
			this.CheckBox13.Size = new System.Drawing.Size(480, 22);
			this.CheckBox13.Text = "Optimize CPU: no show while the load is above the limit";
			//
			//Label6
			//
			this.Label6.Location = new System.Drawing.Point(12, 540);
			this.Label6.Name = "Label6";
			this.Label6.Size = new System.Drawing.Size(180, 18);
			this.Label6.Text = "";
			//
			//Button1
			//
			this.Button1.Location = new System.Drawing.Point(260, 535);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(75, 25);
			this.Button1.Text = "OK";
			//
			//Button2
			//
			this.Button2.Location = new System.Drawing.Point(342, 535);
			this.Button2.Name = "Button2";
			this.Button2.Size = new System.Drawing.Size(75, 25);
			this.Button2.Text = "Test";
			//
			//Button3
			//
			this.Button3.Location = new System.Drawing.Point(424, 535);
			this.Button3.Name = "Button3";
			this.Button3.Size = new System.Drawing.Size(75, 25);
			this.Button3.Text = "Exit";
			//
			//ToolTip1
			//
			this.ToolTip1.ShowAlways = true;
			//
			//Form3
			//
			this.ClientSize = new System.Drawing.Size(512, 572);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.TextBox1);
			this.Controls.Add(this.CheckBox2);
			this.Controls.Add(this.CheckBox3);
			this.Controls.Add(this.CheckBox4);
			this.Controls.Add(this.CheckBox5);
			this.Controls.Add(this.CheckBox6);
			this.Controls.Add(this.Label2);
			this.Controls.Add(this.TrackBar1);
			this.Controls.Add(this.Label3);
			this.Controls.Add(this.TrackBar2);
			this.Controls.Add(this.Label4);
			this.Controls.Add(this.TrackBar3);
			this.Controls.Add(this.Label5);
			this.Controls.Add(this.TrackBar5);
			this.Controls.Add(this.Label7);
			this.Controls.Add(this.TrackBar4);
			this.Controls.Add(this.Label12);
			this.Controls.Add(this.TrackBar6);
			this.Controls.Add(this.Label8);
			this.Controls.Add(this.TextBox3);
			this.Controls.Add(this.Label9);
			this.Controls.Add(this.TextBox2);
			this.Controls.Add(this.Label10);
			this.Controls.Add(this.TextBox4);
			this.Controls.Add(this.CheckBox1);
			this.Controls.Add(this.CheckBox7);
			this.Controls.Add(this.CheckBox12);
			this.Controls.Add(this.CheckBox8);
			this.Controls.Add(this.CheckBox11);
			this.Controls.Add(this.CheckBox10);
			this.Controls.Add(this.CheckBox13);
			this.Controls.Add(this.Label6);
			this.Controls.Add(this.Button1);
			this.Controls.Add(this.Button2);
			this.Controls.Add(this.Button3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "Form3";
			this.Text = "Setup";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		internal virtual global::System.Windows.Forms.Label Label1 { get; set; }
		internal virtual global::System.Windows.Forms.TextBox TextBox1 { get; set; }
		internal virtual global::System.Windows.Forms.CheckBox CheckBox2 { get; set; }
		internal virtual global::System.Windows.Forms.CheckBox CheckBox3 { get; set; }
		internal virtual global::System.Windows.Forms.CheckBox CheckBox4 { get; set; }
		internal virtual global::System.Windows.Forms.CheckBox CheckBox5 { get; set; }
		internal virtual global::System.Windows.Forms.CheckBox CheckBox6 { get; set; }
		internal virtual global::System.Windows.Forms.Label Label2 { get; set; }
		internal virtual global::System.Windows.Forms.TrackBar TrackBar1 { get; set; }
		internal virtual global::System.Windows.Forms.Label Label3 { get; set; }
		internal virtual global::System.Windows.Forms.TrackBar TrackBar2 { get; set; }
		internal virtual global::System.Windows.Forms.Label Label4 { get; set; }
		internal virtual global::System.Windows.Forms.TrackBar TrackBar3 { get; set; }
		internal virtual global::System.Windows.Forms.Label Label5 { get; set; }
		internal virtual global::System.Windows.Forms.TrackBar TrackBar5 { get; set; }
		internal virtual global::System.Windows.Forms.Label Label7 { get; set; }
		internal virtual global::System.Windows.Forms.TrackBar TrackBar4 { get; set; }
		internal virtual global::System.Windows.Forms.Label Label12 { get; set; }
		internal virtual global::System.Windows.Forms.TrackBar TrackBar6 { get; set; }
		internal virtual global::System.Windows.Forms.Label Label8 { get; set; }
		internal virtual global::System.Windows.Forms.TextBox TextBox3 { get; set; }
		internal virtual global::System.Windows.Forms.Label Label9 { get; set; }
		internal virtual global::System.Windows.Forms.TextBox TextBox2 { get; set; }
		internal virtual global::System.Windows.Forms.Label Label10 { get; set; }
		internal virtual global::System.Windows.Forms.TextBox TextBox4 { get; set; }
		internal virtual global::System.Windows.Forms.CheckBox CheckBox1 { get; set; }
		internal virtual global::System.Windows.Forms.CheckBox CheckBox7 { get; set; }
		internal virtual global::System.Windows.Forms.CheckBox CheckBox12 { get; set; }
		internal virtual global::System.Windows.Forms.CheckBox CheckBox8 { get; set; }
		internal virtual global::System.Windows.Forms.CheckBox CheckBox11 { get; set; }
		internal virtual global::System.Windows.Forms.CheckBox CheckBox10 { get; set; }
		internal virtual global::System.Windows.Forms.CheckBox CheckBox13 { get; set; }
		internal virtual global::System.Windows.Forms.Label Label6 { get; set; }
		internal virtual global::System.Windows.Forms.Button Button1 { get; set; }
		internal virtual global::System.Windows.Forms.Button Button2 { get; set; }
		internal virtual global::System.Windows.Forms.Button Button3 { get; set; }
		internal virtual global::System.Windows.Forms.ToolTip ToolTip1 { get; set; }
	}
}
