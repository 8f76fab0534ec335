namespace WindowsApplication1
{
	using Microsoft.VisualBasic;

	public partial class Form4
	{
		public Form4()
		{
			InitializeComponent();
		}

		private void Timer1_Tick(object sender, System.EventArgs e)
		{
			// Hours and minutes, as scaleit first sets them.
			Label1.Text = Strings.Left(My.MyProject.Computer.Clock.LocalTime.TimeOfDay.ToString(), 5);
		}
	}
}
