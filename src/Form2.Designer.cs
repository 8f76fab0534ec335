namespace WindowsApplication1
{
	using System.Windows.Forms;

	// The file-name overlay: the current file (Label1) above the previous one (Label3).
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	public partial class Form2 : global::System.Windows.Forms.Form
	{

		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.Label1 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			//Label1
			//
			this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.Label1.ForeColor = System.Drawing.Color.White;
			this.Label1.Location = new System.Drawing.Point(4, 2);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(800, 22);
			this.Label1.Text = "Label1";
			//
			//Label3
			//
			this.Label3.ForeColor = System.Drawing.Color.Silver;
			this.Label3.Location = new System.Drawing.Point(4, 26);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(800, 16);
			this.Label3.Text = "";
			//
			//Form2
			//
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(800, 44);
			this.Controls.Add(this.Label1);
			this.Controls.Add(this.Label3);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "Form2";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Form2";
			this.TopMost = true;
			this.ResumeLayout(false);

		}

		internal virtual global::System.Windows.Forms.Label Label1 { get; set; }
		internal virtual global::System.Windows.Forms.Label Label3 { get; set; }
	}
}
