namespace WindowsApplication1.My
{
	using Microsoft.VisualBasic.ApplicationServices;
	using Microsoft.VisualBasic.Devices;
	using System;

	// What Visual Basic's My namespace gave the original program, with only the members that
	// Form1.cs uses, and the start that its application framework made.
	internal static class MyProject
	{
		public static readonly Computer Computer = new Computer();
		public static readonly MyApplication Application = new MyApplication();
		public static readonly MyForms Forms = new MyForms();

		[STAThread]
		public static void Main()
		{
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.Run(Forms.Form1);
		}

		internal sealed class MyApplication
		{
			// This program's own assembly, also when a test runner loads it.
			public readonly AssemblyInfo Info = new AssemblyInfo(typeof(MyProject).Assembly);
		}

		// One default instance of each form, made on first use and again once disposed.
		internal sealed class MyForms
		{
			private Form1 m_Form1;
			private Form2 m_Form2;
			private Form3 m_Form3;
			private Form4 m_Form4;

			public Form1 Form1 { get { return Create__Instance__(ref m_Form1); } }
			public Form2 Form2 { get { return Create__Instance__(ref m_Form2); } }
			public Form3 Form3 { get { return Create__Instance__(ref m_Form3); } }
			public Form4 Form4 { get { return Create__Instance__(ref m_Form4); } }

			private static T Create__Instance__<T>(ref T instance) where T : System.Windows.Forms.Form, new()
			{
				if (instance == null || instance.IsDisposed) {
					instance = new T();
				}
				return instance;
			}
		}
	}
}
