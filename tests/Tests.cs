/*
 * NUnit tests that run the slideshow inside the test process and check it through its forms'
 * members. MakeFolder gives each test a fresh picture folder and removes the settings file; Start
 * writes settings and shows Form1, and Picture fills the folder. The tests then call Form1's
 * methods directly, or fire its timers with Tick and Idle. End disposes every form through
 * Restart, so the shared My.Forms instances are built anew for the next test. Said gathers
 * message-box texts while closing the boxes, so calls that open a box can still return.
 */
namespace Tests
{
	using NUnit.Framework;
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.IO;
	using System.Reflection;
	using System.Threading;
	using System.Windows.Forms;
	using WindowsApplication1;
	using My = WindowsApplication1.My.MyProject;
	using Timer = System.Windows.Forms.Timer;

	// Each test starts the program's forms as Main does, with wakeup_settings beside the program,
	// and drives them through their own buttons and timers. Input comes from xdotool.
	[TestFixture]
	public class Jobs
	{
		/// <summary>
		/// Picture folder made for each test; End deletes it with everything in it.
		/// </summary>
		private string pics;

		/// <summary>
		/// All tests share this one path beside the program, so each test removes it before it
		/// starts.
		/// </summary>
		private static string Settings { get { return Path.Combine(My.Application.Info.DirectoryPath, "wakeup_settings"); } }

		[SetUp]
		public void MakeFolder()
		{
			// A hyphen-free GUID keeps every test's folder apart from those of earlier runs.
			pics = Path.Combine(Path.GetTempPath(), "pictures" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(pics);
			// Without the file, a Start with no arguments behaves as a first run with no settings.
			File.Delete(Settings);
		}

		[TearDown]
		public void End()
		{
			Restart();
			Directory.Delete(pics, true);
			// The save-failure test leaves a directory at the settings path, which File.Delete in
			// MakeFolder cannot remove.
			if (Directory.Exists(Settings)) {
				Directory.Delete(Settings);
			}
		}

		// Ends the forms, so that the next Start is a new start of the program.
		private static void Restart()
		{
			// The tray icon is hidden before its form is disposed.
			My.Forms.Form1.NotifyIcon1.Visible = false;
			// Disposed default instances are replaced on the next My.Forms access, so Form1's Load
			// runs again as on a new program start.
			foreach (Form form in new Form[] { My.Forms.Form1, My.Forms.Form2, My.Forms.Form3, My.Forms.Form4 }) {
				form.Dispose();
			}
		}

		private static Form1 Start(params string[] settings)
		{
			// With no arguments the file is left alone: either absent after MakeFolder, or as an
			// earlier step left it. Otherwise there is one setting per line.
			if (settings.Length > 0) {
				File.WriteAllText(Settings, string.Join("\n", settings));
			}
			Form1 form = My.Forms.Form1;
			// Showing the form runs its Load handler; Pump then gives the messages it posts 100 ms
			// to run.
			form.Show();
			Pump(100);
			return form;
		}

		private static void Pump(int milliseconds)
		{
			Stopwatch watch = Stopwatch.StartNew();
			// Timers and posted events only run while messages are pumped, so DoEvents repeats in
			// 10 ms steps until the time is up.
			while (watch.ElapsedMilliseconds < milliseconds) {
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		// Runs the timer's Tick handlers, as the timer does when it is due.
		private static void Tick(Timer timer)
		{
			// OnTick is not public, so reflection calls it; the handlers run at once, whether or
			// not the timer is enabled.
			typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, new object[] { EventArgs.Empty });
		}

		private static void Idle(Form1 form, int seconds)
		{
			for (int i = 0; i < seconds; i++) {
				// Each tick stands for one idle second, so Idle(form, 70) is seventy seconds.
				Tick(form.Timer2);
			}
		}

		// Runs action, closing each message box it opens; gives their texts.
		private static string Said(Action action)
		{
			List<string> said = new List<string>();
			// Each tick of the closer, every 50 ms, runs on this thread while action waits inside
			// a message box's own loop.
			Timer closer = new Timer { Interval = 50 };
			closer.Tick += delegate {
				foreach (Form form in Application.OpenForms) {
					// The box is found by its type name, and its text is read from a non-public
					// field. Only one box closes per tick; any other waits for the next tick.
					if (form.GetType().Name == "MessageBoxForm") {
						said.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
						form.Close();
						break;
					}
				}
			};
			closer.Start();
			try {
				action();
			} finally {
				// Disposing stops the closer even when action throws, so it cannot close boxes
				// opened by later steps.
				closer.Dispose();
			}
			// Texts come in the order the boxes were closed, joined by |.
			return string.Join("|", said.ToArray());
		}

		private static bool Xdotool(string arguments)
		{
			Process xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true });
			// Output is read to the end before WaitForExit, so a full output pipe cannot stall
			// xdotool.
			xdotool.StandardOutput.ReadToEnd();
			xdotool.WaitForExit();
			return xdotool.ExitCode == 0;
		}

		private void Picture(string name, int width = 600, int height = 450)
		{
			string path = Path.Combine(pics, name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			// The extension picks the format; an extension other than .jpg, .png or .gif throws
			// KeyNotFoundException.
			ImageFormat format = new Dictionary<string, ImageFormat> { { ".jpg", ImageFormat.Jpeg }, { ".png", ImageFormat.Png }, { ".gif", ImageFormat.Gif } }[Path.GetExtension(name)];
			using (Bitmap bitmap = new Bitmap(width, height)) {
				bitmap.Save(path, format);
			}
		}

		[Test]
		public void Start_ReadsTheSettingsFile_OrOpensTheSetupForm()
		{
			Form3 setup = null;
			// With no settings file, Start says so in a box and leaves the setup form open, with
			// the version after a V in Label6.
			Assert.AreEqual("Please set picture directory", Said(() => Start()));
			setup = My.Forms.Form3;
			Assert.IsTrue(setup.Visible);
			Assert.AreEqual("V1.0.0.0", setup.Label6.Text);
			Restart();

			// 999 is outside TrackBar2's range and is ignored.
			Form1 form = Start("3", pics, "25", "999", "120", "*.png", "7", "notopline", "clock", "halt", "60", "noskipsmall", "250", "nofilenames", "nofading", "80", "cpu", "20");
			setup = My.Forms.Form3;
			// Expected values follow the file's line order. Each keyword sets its box: notopline
			// unticks CheckBox1, and *.png leaves only CheckBox3 ticked among the formats.
			Assert.AreEqual(new object[] { 3, pics, "25", 30, "120", false, true, 7, false, true, true, 60, false, "250", false, false, 80, true, 20 },
				new object[] { setup.TrackBar1.Value, setup.TextBox1.Text, setup.TextBox2.Text, setup.TrackBar2.Value, setup.TextBox3.Text, setup.CheckBox2.Checked, setup.CheckBox3.Checked, setup.TrackBar3.Value, setup.CheckBox1.Checked, setup.CheckBox7.Checked, setup.CheckBox8.Checked, setup.TrackBar4.Value, setup.CheckBox10.Checked, setup.TextBox4.Text, setup.CheckBox12.Checked, setup.CheckBox11.Checked, setup.TrackBar5.Value, setup.CheckBox13.Checked, setup.TrackBar6.Value });
			// With valid settings both forms stay hidden, and only the idle timer runs.
			Assert.IsFalse(form.Visible || setup.Visible);
			Assert.IsTrue(form.Timer2.Enabled);
			Restart();

			// A short file keeps the defaults for the rest.
			Start("5", pics);
			setup = My.Forms.Form3;
			// Lines that are missing keep the designer defaults: 40 px extra height, 30 seconds,
			// 115 % and jpg ticked.
			Assert.AreEqual(new object[] { 5, pics, "40", 30, "115", true }, new object[] { setup.TrackBar1.Value, setup.TextBox1.Text, setup.TextBox2.Text, setup.TrackBar2.Value, setup.TextBox3.Text, setup.CheckBox2.Checked });
		}

		[Test]
		public void SecondCopy_SaysItIsRunning_AndEnds()
		{
			// The file lets both copies start without asking for a picture folder.
			File.WriteAllText(Settings, "15\n" + pics);
			string program = Path.Combine(My.Application.Info.DirectoryPath, "WindowsApplication1");
			ProcessStartInfo start = new ProcessStartInfo(program, program + ".exe") { UseShellExecute = false };
			// Form1_Load moves from here into the program's folder once it has looked for another copy.
			Directory.SetCurrentDirectory(pics);
			Process first = Process.Start(start);
			Directory.SetCurrentDirectory(My.Application.Info.DirectoryPath);
			// Waits up to 20 s (80 × 250 ms), until /proc shows the program file in the first
			// copy's working folder, meaning that copy has moved there.
			for (int i = 0; i < 80 && !File.Exists("/proc/" + first.Id + "/cwd/WindowsApplication1.exe"); i++) {
				Thread.Sleep(250);
			}
			Process second = Process.Start(start);
			try {
				// The message box is in the middle of the screen; Return closes it.
				for (int i = 0; i < 30 && !second.HasExited; i++) {
					Thread.Sleep(500);
					// Return is pressed every 500 ms, for up to 15 s, until the second copy has
					// ended.
					Xdotool("mousemove 640 512 key Return");
				}
				Assert.IsTrue(second.HasExited);
				Assert.IsFalse(first.HasExited);
			} finally {
				// The first copy would keep running, so it is killed whatever the asserts found.
				first.Kill();
			}
		}

		[Test]
		public void TrayClick_ShowsTheSetupForm_AndNoShowStartsWhileItIsOpen()
		{
			Picture("a.png");
			Form1 form = Start("1", pics);
			// The private handler is passed null for sender and arguments.
			typeof(Form1).GetMethod("NotifyIcon1_MouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
			Form3 setup = My.Forms.Form3;
			Assert.IsTrue(setup.Visible);
			// Seventy idle seconds pass the one-minute setting, yet no show starts while setup is
			// visible.
			Idle(form, 70);
			Assert.IsFalse(form.Visible);

			// Closing only hides it; its values stay.
			setup.TextBox1.Text = pics + "/other";
			setup.Close();
			Assert.IsFalse(setup.Visible || setup.IsDisposed);
			Assert.AreEqual(pics + "/other", My.Forms.Form3.TextBox1.Text);
			Assert.IsTrue(form.Timer2.Enabled);
		}

		[Test]
		public void Scan_CountsTheTickedFormats_OrSaysWhatIsWrong()
		{
			Picture("a.jpg");
			Picture("sub/b.png");
			Picture("c.gif");
			Form1 form = Start("15", pics);
			Form3 setup = My.Forms.Form3;
			setup.CheckBox4.Checked = false;
			// The pattern comes from the ticked boxes, where jpg adds *.jpeg and tif adds *.tiff.
			// The count of 2 includes sub/b.png, found in the subfolder.
			form.scandir();
			Assert.AreEqual("*.jpg|*.jpeg|*.png|*.tif|*.tiff|*.bmp", form.pattern);
			Assert.AreEqual("(2 pictures)", setup.Label6.Text);

			foreach (CheckBox box in new CheckBox[] { setup.CheckBox2, setup.CheckBox3, setup.CheckBox5, setup.CheckBox6 }) {
				box.Checked = false;
			}
			// With no format ticked, scandir says so and leaves scanned false.
			Assert.AreEqual("No picture formats selected.", Said(form.scandir));
			Assert.IsFalse(form.scanned);
			setup.CheckBox4.Checked = true;
			setup.TextBox1.Text = pics + "/none";
			// A folder that does not exist gets the same message as an unset one.
			Assert.AreEqual("Please set picture directory", Said(form.scandir));
		}

		[Test]
		public void IdleStart_AfterTheChosenMinutes_FromTheFolderLastSet_NotWhileTheLoadIsHigh()
		{
			Picture("a/one.png");
			Picture("b/two.png");
			Picture("b/three.png");
			// The file names folder a, but the show uses folder b, the one typed before setup was
			// closed.
			Form1 form = Start("1", pics + "/a");
			Form3 setup = My.Forms.Form3;
			setup.Show();
			// OK scans the folder, writes the count into Label6 and hides setup.
			setup.Button1.PerformClick();
			Assert.AreEqual("(1 pictures)", setup.Label6.Text);
			Assert.IsFalse(setup.Visible);
			setup.Show();
			setup.TextBox1.Text = pics + "/b";
			setup.Close();

			// The load counts as 100 % until the first sample.
			setup.CheckBox13.Checked = true;
			Idle(form, 70);
			Assert.IsFalse(form.Visible);
			setup.CheckBox13.Checked = false;
			// With the load check off, 60 more idle ticks do not start the show but 62 do; it then
			// scans folder b.
			Idle(form, 60);
			Assert.IsFalse(form.Visible);
			Idle(form, 2);
			Assert.IsTrue(form.Visible);
			Assert.AreEqual("(2 pictures)", setup.Label6.Text);
			StringAssert.StartsWith(pics + "/b/", form.lastf);
		}

		[Test]
		public void Slideshow_ShowsEachPictureOnceARound_CentredAndNamed()
		{
			string[] all = { pics + "/a.png", pics + "/b.png", pics + "/c.png" };
			foreach (string path in all) {
				Picture(Path.GetFileName(path));
			}
			// This file has a picture extension but holds text; the rounds below expect only the
			// three real pictures.
			File.WriteAllText(pics + "/bad.png", "not a picture");
			Form1 form = Start("15", pics, "40", "30", "115", "", "5", "topline", "noclock", "nohalt", "120", "noskipsmall");
			form.scandir();
			// test starts the show at once and sets lastf to the first picture; each scaleit moves
			// on to the next.
			form.test();
			List<string> shown = new List<string> { form.lastf };
			// Nine pictures make three rounds of three: each round holds every picture once, and
			// no picture follows itself.
			for (int i = 0; i < 8; i++) {
				form.scaleit();
				Assert.AreNotEqual(shown[shown.Count - 1], form.lastf);
				shown.Add(form.lastf);
			}
			for (int round = 0; round < 9; round += 3) {
				CollectionAssert.AreEquivalent(all, shown.GetRange(round, 3));
			}

			Rectangle area = My.Computer.Screen.WorkingArea;
			// Height is (working-area height + 40) × 1.15; a 1024 px area gives 1064 × 1.15 =
			// 1223.6, which rounds to 1224.
			Assert.AreEqual(Math.Round((area.Height + 40) * 1.15), form.PictureBox1.Height);
			// Left doubled plus width equals the screen width within 1 px, meaning the picture is
			// centred across.
			Assert.AreEqual(area.Width, form.PictureBox1.Left * 2 + form.PictureBox1.Width, 1);
			Assert.AreEqual(Path.GetFileName(form.lastf), form.Label1.Text);
			Assert.IsTrue(form.Label1.Visible);
			StringAssert.EndsWith(Path.GetFileName(form.lastf), form.NotifyIcon1.Text);
		}

		[Test]
		public void Slideshow_SkipsSmallPictures()
		{
			Picture("big1.png", 300, 400);
			Picture("big2.png", 300, 400);
			Picture("small.png", 300, 100);
			// The 200 px smallest height rules out the 100 px high picture but not the 400 px
			// ones.
			Form1 form = Start("15", pics, "40", "30", "115", "", "5", "topline", "noclock", "nohalt", "120", "skipsmall", "200");
			form.scandir();
			form.test();
			for (int i = 0; i < 6; i++) {
				StringAssert.Contains("big", form.lastf);
				form.scaleit();
			}
		}

		[Test]
		public void Slideshow_WithoutPictures_SaysSo()
		{
			Form1 form = Start("15", pics);
			// Before any scan and after scanning an empty folder, test gives the same message.
			Assert.AreEqual("No supported pictures in directory", Said(form.test));
			form.scandir();
			Assert.AreEqual("(0 pictures)", My.Forms.Form3.Label6.Text);
			Assert.AreEqual("No supported pictures in directory", Said(form.test));
		}

		[Test]
		public void FadeIn_UpToTheOpacity_WithTheFileNamesOnTop()
		{
			Picture("a.png");
			Picture("b.png");
			// Fade step of 50 thousandths, and opacity of 80 %.
			Form1 form = Start("15", pics, "40", "30", "115", "", "50", "topline", "noclock", "nohalt", "120", "noskipsmall", "400", "filenames", "fading", "80");
			form.scandir();
			form.test();
			form.scaleit();
			Form2 names = My.Forms.Form2;
			Assert.IsTrue(names.Visible);
			Assert.AreEqual(new object[] { Path.GetFileName(form.lastf), Path.GetFileName(form.lastf2), My.Computer.Screen.WorkingArea.Width },
				new object[] { names.Label1.Text, names.Label3.Text, names.Width });
			Assert.AreEqual(0, form.Opacity);
			// Each tick adds 0.05, so 16 ticks reach 0.8. The later ticks keep it there, and by
			// then the name overlay is hidden.
			Tick(form.Timer1);
			Assert.AreEqual(0.05, form.Opacity, 0.001);
			for (int i = 0; i < 20; i++) {
				Tick(form.Timer1);
			}
			Assert.AreEqual(0.8, form.Opacity, 0.001);
			Assert.IsFalse(names.Visible);

			// Without fading the picture shows at once, also from a folder with a longer name.
			Picture("a longer name/c.png");
			My.Forms.Form3.CheckBox11.Checked = false;
			My.Forms.Form3.TextBox1.Text = pics + "/a longer name";
			form.scandir();
			form.scaleit();
			// Rounded, so a value near 0.8 in Opacity still compares equal.
			Assert.AreEqual(new object[] { 0.8, "c.png" }, new object[] { Math.Round(form.Opacity, 3), names.Label1.Text });
		}

		[Test]
		public void Pace_PartsOfASecond_AndHaltAfterTheChosenMinutes()
		{
			Picture("a.png");
			Picture("b.png");
			Form1 form = Start("15", pics, "40", "-5", "115", "", "5", "topline", "noclock", "halt", "1");
			form.scandir();
			form.test();
			// -5 on TrackBar2 stands for half a second, so the picture timer gets 500 ms.
			Assert.AreEqual(500, form.Timer3.Interval);
			// 119 pictures of half a second are less than a minute.
			for (int i = 1; i < 120; i++) {
				Tick(form.Timer3);
				Assert.IsTrue(form.Timer3.Enabled);
			}
			// The 120th tick reaches 120 × 0.5 s = 60 s, the one-minute limit: Label1 says Halted
			// and the timer stops.
			Tick(form.Timer3);
			StringAssert.StartsWith("Halted", form.Label1.Text);
			Assert.IsFalse(form.Timer3.Enabled);

			// A positive value is whole seconds; 3 gives 3000 ms at the next picture.
			My.Forms.Form3.TrackBar2.Value = 3;
			form.scaleit();
			Assert.AreEqual(3000, form.Timer3.Interval);
		}

		[Test]
		public void Clock_AtTheTopRightOfTheShow_KeepsTheTime()
		{
			Picture("a.png");
			Form1 form = Start("15", pics, "40", "30", "115", "", "5", "topline", "clock");
			form.scandir();
			form.test();
			Form4 clock = My.Forms.Form4;
			Assert.IsTrue(clock.Visible && clock.Timer1.Enabled);
			// Matching right edges and tops place the clock at the top right corner of the show.
			Assert.AreEqual(new object[] { form.Left + form.Width, form.Top }, new object[] { clock.Left + clock.Width, clock.Top });
			clock.Label1.Text = "";
			Tick(clock.Timer1);
			// One tick writes the current time as HH:mm.
			Assert.AreEqual(DateTime.Now.ToString("HH:mm"), clock.Label1.Text);
		}

		[Test]
		public void WakeUp_OnInput_WhileCtrlSkipsToTheNextPicture()
		{
			Picture("a.png");
			Picture("b.png");
			Picture("c.png");
			Form1 form = Start("15", pics, "40", "30", "115", "", "5", "topline", "clock", "nohalt", "120", "noskipsmall", "400", "nofilenames");
			// The pointer is placed before the show starts, so only later moves count as input.
			Xdotool("mousemove 640 512");
			form.scandir();
			form.test();
			string first = form.lastf;
			// Held Ctrl keeps the show up and moves to the next picture. Form2 shows the new name
			// above the previous one, even with file names turned off.
			Xdotool("keydown ctrl");
			Pump(300);
			Assert.IsTrue(form.Visible && My.Forms.Form2.Visible);
			Assert.AreNotEqual(first, form.lastf);
			Assert.AreEqual(new object[] { Path.GetFileName(form.lastf), Path.GetFileName(first) }, new object[] { My.Forms.Form2.Label1.Text, My.Forms.Form2.Label3.Text });
			Xdotool("keyup ctrl");
			Pump(300);
			Assert.IsTrue(form.Visible);

			// A mouse move ends the show: all three forms hide, and the idle timer runs again.
			Xdotool("mousemove 600 500");
			Pump(300);
			Assert.IsFalse(form.Visible || My.Forms.Form2.Visible || My.Forms.Form4.Visible);
			Assert.IsTrue(form.Timer2.Enabled);
		}

		[Test]
		public void TestButton_StartsTheShowNow()
		{
			Picture("a.png");
			Form1 form = Start("15", pics);
			Form3 setup = My.Forms.Form3;
			setup.Show();
			// Test hides setup and starts the show at once with the folder's only picture.
			setup.Button2.PerformClick();
			Assert.IsFalse(setup.Visible);
			Assert.IsTrue(form.Visible);
			Assert.AreEqual(pics + "/a.png", form.lastf);
		}

		[Test]
		public void Exit_SavesChangedSettings_ForTheNextStart()
		{
			File.WriteAllText(Settings, "15\n" + pics);
			Start();
			Exit();
			// An Exit with nothing changed leaves the file text exactly as it was.
			Assert.AreEqual("15\n" + pics, File.ReadAllText(Settings));
			Restart();

			Start();
			// A changed value is saved on Exit and read back by the next start.
			My.Forms.Form3.TrackBar3.Value = 9;
			Exit();
			Restart();
			Start();
			Assert.AreEqual(9, My.Forms.Form3.TrackBar3.Value);
			Restart();

			File.Delete(Settings);
			// A directory at the settings path makes the save fail. Said closes the box that Start
			// opens.
			Directory.CreateDirectory(Settings);
			Said(() => Start());
			My.Forms.Form3.TrackBar3.Value = 9;
			StringAssert.StartsWith("Could not save wakeup_settings.", Said(Exit));
		}

		private static void Exit()
		{
			Form1 form = My.Forms.Form1;
			My.Forms.Form3.Show();
			// Button3 exits, and Form1 is disposed by the time PerformClick returns.
			My.Forms.Form3.Button3.PerformClick();
			Assert.IsTrue(form.IsDisposed);
		}

		[Test]
		public void ProcessorLoad_ShowsOnTheSetupForm()
		{
			Form1 form = Start("15", pics);
			// One tick of the load timer puts the last 30 seconds' load into the tooltip of
			// Label12.
			Tick(form.Timer_cpu);
			StringAssert.StartsWith("The cpu load for the last\n30 seconds was: ", My.Forms.Form3.ToolTip1.GetToolTip(My.Forms.Form3.Label12));
		}
	}
}
