/*
 * Builds the overlay's labels and borderless top-most window through InitializeComponent.
 */
namespace WindowsApplication1
{
	public partial class Form2
	{
		public Form2()
		{
			InitializeComponent();
		}
	}
}
