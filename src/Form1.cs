/*
 * Runs an idle-triggered picture slideshow. Timer2 counts seconds without user input, read through
 * GetLastInputInfo. Past the idle limit set in Form3, it scans the picture folder and calls
 * scaleit, which picks a random unshown picture and sizes the form around it. Timer1 then fades
 * the form in and watches for input, hiding everything and restarting the idle count when input
 * arrives, while Timer3 schedules the next picture. Settings are read from a newline-separated
 * file into Form3 controls at load and written back on close only if the getsettings text changed.
 * Timers share last, skip, awake and visade.
 */
namespace WindowsApplication1
{
	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;
	using System;
	using System.Diagnostics;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	public partial class Form1
	{
		/// <summary>
		/// Sampled by Timer_cpu every 30 seconds into cpuload, which Timer2 compares with TrackBar6
		/// when CheckBox13 is on.
		/// </summary>
		private PerformanceCounter cpumeter;

		private float cpuload;

		/// <summary>
		/// True while Ctrl keeps a picture invisible; Timer1 holds opacity at 0 and Timer3 does not
		/// advance until it is cleared.
		/// </summary>
		private bool skip;

		private string initial;

		/// <summary>
		/// Tracks whether this code last showed the cursor, so Cursor.Show and Cursor.Hide stay
		/// paired; starts true.
		/// </summary>
		private bool awake;
		/// <summary>
		/// dwTime from the previous input read; any difference from a new read counts as user
		/// input. Starts at -1.
		/// </summary>
		private int last;

		public string lastf;
		public string lastf2;
		/// <summary>
		/// Pictures shown since the last input; Timer3 multiplies it by seconds per picture to
		/// decide when to halt.
		/// </summary>
		public double antalvisade;

		public bool scanned;

		/// <summary>
		/// Idle seconds counted by Timer2 (1000 ms interval), capped at 100000.
		/// </summary>
		int count;

		public string pattern;
		private Image im;
		private Image defim;
		/// <summary>
		/// One flag per scanned file, set once that file has been picked; scandir resizes it to
		/// files.Count so indexes match.
		/// </summary>
		private bool[] visade;
		private LASTINPUTINFO plii;
		private bool up;
		private System.Collections.ObjectModel.ReadOnlyCollection<string> files;
		/// <summary>
		/// Index of the picture on screen, kept so the next pick differs when there are two or more
		/// files; -1 before the first.
		/// </summary>
		private int lastIndex;
		/// <summary>
		/// Fills dwTime with the tick count of the last input event; cbSize must be set first,
		/// which Form1_Load does.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int GetLastInputInfo(ref LASTINPUTINFO plii);
		public struct LASTINPUTINFO
		{
			[MarshalAs(UnmanagedType.U4)]
			public int cbSize;
			[MarshalAs(UnmanagedType.U4)]
			public int dwTime;
		}

		/// <summary>
		/// Stops all three timers, hides the slideshow and filename forms, opens the settings form,
		/// restores the cursor and shows the message.
		/// </summary>
		public void fel(object mess)
		{
			//screensaver
			Timer1.Enabled = false;
			Timer2.Enabled = false;
			Timer3.Enabled = false;
			this.Hide();
			My.MyProject.Forms.Form2.Hide();

			My.MyProject.Forms.Form3.Show();
			if (!awake) {
				Cursor.Show();
				awake = true;

			}
			Interaction.MsgBox(mess, MsgBoxStyle.OkOnly, null);
		}

		public void scaleit()
		{

			My.MyProject.Forms.Form2.Hide();
			if (lastf.StartsWith(My.MyProject.Forms.Form3.TextBox1.Text)) {
				// Removes the picture folder and the following separator from the path, leaving
				// the path relative to the chosen folder. A previous file from a folder chosen
				// before is left out.
				My.MyProject.Forms.Form2.Label3.Text = Strings.Right(lastf, lastf.Length - My.MyProject.Forms.Form3.TextBox1.Text.Length - 1);
			}

			// Either the folder was never scanned successfully or it matched no files, so there is
			// nothing to pick from.
			if (!scanned || files.Count == 0) {
				fel("No supported pictures in directory");
				skip = false;
				return;


			}


			double p;
			int antal, index;
			string filename = "";
			int test;


			bool first = false;
			bool moved = false;

			// Limits the search for a picture that passes the size check to 4 seconds.
			Stopwatch timer = new Stopwatch();
			timer.Start();
			// Shows the filename overlay only when CheckBox12 is on or Ctrl is held.
			if (My.MyProject.Forms.Form3.CheckBox12.Checked | My.MyProject.Computer.Keyboard.CtrlKeyDown) {
				My.MyProject.Forms.Form2.Left = My.MyProject.Computer.Screen.WorkingArea.Left;
				My.MyProject.Forms.Form2.Width = My.MyProject.Computer.Screen.WorkingArea.Width;
				My.MyProject.Forms.Form2.Label1.Width = My.MyProject.Forms.Form2.Width + 200;
				My.MyProject.Forms.Form2.Label3.Width = My.MyProject.Forms.Form2.Width + 200;
				My.MyProject.Forms.Form2.Opacity = My.MyProject.Forms.Form3.TrackBar5.Value / 100.0;
				My.MyProject.Forms.Form2.Show();
				My.MyProject.Forms.Form2.BringToFront();

			}

			// Repeats until a loaded picture passes the size check, input arrives or 4 seconds
			// pass; on timeout the last loaded picture is shown even if it is small.
			do {
				PictureBox1.Image = defim;

				try {
					// im is null before the first picture; the resulting exception is swallowed.
					im.Dispose();
				} catch (Exception ex) {
				}

				do {
					// Rnd lies in [0,1), but rounding can reach Count, hence the clamp: with 10
					// files, 0.97 gives 9.7, rounds to 10 and becomes 9.
					index = Convert.ToInt32(Math.Round(VBMath.Rnd() * files.Count));
					if (index > files.Count - 1) {
						index = files.Count - 1;
					}


					antal = -5;
					// Walks forward, wrapping to 0, to the first unshown index that differs from
					// lastIndex (unless fewer than 2 files). antal starts at -5, so the walk gives
					// up after visade.Length + 6 steps; with 3 files all shown it stops after 9
					// steps, at antal 4.
					while (!((!visade[index]) & ((index != lastIndex) | files.Count < 2) | antal > visade.Length)) {
						antal = antal + 1;
						index = index + 1;
						if (index > visade.Length - 1) {
							index = 0;
						}
					}


					// Every flag is set. The flags are cleared once per call, and a second
					// exhaustion means every file failed to load since the reset.
					if (antal > visade.Length) {
						//restart if all picture are shown
						if (first) {
							fel("No supported pictures in directory (or no pictures big enough).");
							//screensaver
							skip = false;
							return;
						}
						for (test = 0; test < visade.Length; test++) {
							visade[test] = false;
						}
						first = true;
					} else {
						visade[index] = true;
						filename = files[index];

						// Takes the path relative to the chosen folder, assuming the file path
						// begins with the folder text plus one separator.
						My.MyProject.Forms.Form2.Label1.Text = Strings.Right(filename, filename.Length - My.MyProject.Forms.Form3.TextBox1.Text.Length - 1);

						if (My.MyProject.Forms.Form3.CheckBox12.Checked | My.MyProject.Computer.Keyboard.CtrlKeyDown) {
							My.MyProject.Forms.Form2.Update();
						}

						try {
							im = Image.FromFile(filename);
						} catch (Exception ex) {

							// An unreadable file stays marked as shown, and another random index
							// is drawn.
							continue;
						}

						break;
					}
				} while (true);
				// Accepts the picture unless skip-small is on and its height is below TextBox4;
				// Val of non-numeric text gives 0.
				if (!(My.MyProject.Forms.Form3.CheckBox10.Checked & im.Height < Conversion.Val(My.MyProject.Forms.Form3.TextBox4.Text))) {
					break;
				}
				// Checks for input inside the loop so a long search ends on user activity; input
				// while Ctrl is held is ignored.
				GetLastInputInfo(ref plii);
				if (((plii.dwTime != last) & !My.MyProject.Computer.Keyboard.CtrlKeyDown)) {
					//mouse move stop looking for pictures
					moved = true;
					break;
				}
			} while (timer.ElapsedMilliseconds < 4000);
			//fails after 4 seconds

			if (!moved) {
				Label1.Text = My.MyProject.Forms.Form2.Label1.Text;
				lastIndex = index;
				// Width-to-height ratio, used to scale the picture width from the chosen height.
				p = Convert.ToDouble(im.Width) / Convert.ToDouble(im.Height);
				// With fading off and Ctrl not held the picture appears at full target opacity;
				// otherwise it starts at 0 and Timer1 fades it in.
				if ((My.MyProject.Forms.Form3.CheckBox11.Checked == false) & !My.MyProject.Computer.Keyboard.CtrlKeyDown) {
					Opacity = My.MyProject.Forms.Form3.TrackBar5.Value / 100.0;
				} else {
					Opacity = 0;
				}
				// Picture height is (working height + TextBox2) × TextBox3 %. With 1040, 40 and
				// 115 this gives 1080 × 1.15 = 1242, and the next line sets Top to (1080 − 1242) /
				// 2 = −81, centring it vertically with the excess cut off.
				test = Convert.ToInt32(Math.Round((My.MyProject.Computer.Screen.WorkingArea.Height + Conversion.Val(My.MyProject.Forms.Form3.TextBox2.Text)) * (Conversion.Val(My.MyProject.Forms.Form3.TextBox3.Text) / 100)));
				PictureBox1.Top = Convert.ToInt32(Math.Round((My.MyProject.Computer.Screen.WorkingArea.Height + Conversion.Val(My.MyProject.Forms.Form3.TextBox2.Text) - test) / 2.0));

				Width = My.MyProject.Computer.Screen.WorkingArea.Width;
				// The form is TextBox2 pixels taller than the working area, and is moved up by
				// that amount only when the working area starts below the screen top.
				Height = Convert.ToInt32(Math.Round(My.MyProject.Computer.Screen.WorkingArea.Height + Conversion.Val(My.MyProject.Forms.Form3.TextBox2.Text)));
				if (My.MyProject.Computer.Screen.WorkingArea.Top > 0) {
					Top = Convert.ToInt32(Math.Round(My.MyProject.Computer.Screen.WorkingArea.Top - Conversion.Val(My.MyProject.Forms.Form3.TextBox2.Text)));
				} else {
					Top = 0;
				}
				Left = My.MyProject.Computer.Screen.WorkingArea.Left;
				// Places Form4 at the form's top-right corner.
				My.MyProject.Forms.Form4.Left = Left + Width - My.MyProject.Forms.Form4.Width;
				My.MyProject.Forms.Form4.Top = Top;

				// Centres the picture horizontally. A 1.5 ratio with height 1242 gives width 1863;
				// on a 1920-wide area Left is 960 − 931.5 = 28.5, which Math.Round takes to 28.
				PictureBox1.Left = Convert.ToInt32(Math.Round(My.MyProject.Computer.Screen.WorkingArea.Width / 2.0 - test * p / 2));
				PictureBox1.Width = Convert.ToInt32(Math.Round(test * p));
				PictureBox1.Height = test;
				PictureBox1.Image = im;
				// Keeps the tray tooltip to the last 63 characters of the path.
				NotifyIcon1.Text = Strings.Right(filename, 63);

				lastf2 = lastf;
				lastf = filename;
				Show();
				BringToFront();
				if (My.MyProject.Forms.Form3.CheckBox7.Checked) {
					My.MyProject.Forms.Form4.Label1.Text = Strings.Left(My.MyProject.Computer.Clock.LocalTime.TimeOfDay.ToString(), 5);
					My.MyProject.Forms.Form4.Show();
					My.MyProject.Forms.Form4.BringToFront();
					My.MyProject.Forms.Form4.Timer1.Enabled = true;
				}
				//screensaver
				Label1.Visible = My.MyProject.Forms.Form3.CheckBox1.Checked;
			}

			// Hides the cursor once for the show, pairing with the Cursor.Show calls elsewhere.
			if (awake) {
				awake = false;
				Cursor.Hide();
			}

			// Ctrl held: skip keeps this picture invisible and stops Timer3 from advancing.
			if (My.MyProject.Computer.Keyboard.CtrlKeyDown) {
				skip = true;
			}
			// TrackBar2 values below 1 mean tenths under a second: 0 gives 1000 ms and −3 gives
			// 700 ms. Values of 1 and up are whole seconds.
			if (My.MyProject.Forms.Form3.TrackBar2.Value < 1) {
				Timer3.Interval = 1000 + My.MyProject.Forms.Form3.TrackBar2.Value * 100;
			} else {
				Timer3.Interval = 1000 * My.MyProject.Forms.Form3.TrackBar2.Value;
			}
			Timer3.Enabled = true;
			// Timer1 restarts at 10 ms for the fade; it slows to 20 ms once the target opacity is
			// reached.
			Timer1.Interval = 10;
			Timer1.Enabled = true;


		}

		/// <summary>
		/// Finds every file under the folder, including subfolders, that matches the selected
		/// formats and clears the shown flags. On any failure scanned is false and fel reports it.
		/// </summary>
		public void scandir()
		{

			if (My.MyProject.Computer.FileSystem.DirectoryExists(My.MyProject.Forms.Form3.TextBox1.Text)) {
				getpattern();
				if (pattern == "") {
					scanned = false;
					My.MyProject.Forms.Form3.Label6.Text = "";
					fel("No picture formats selected.");
					return;
				}
				// Splits "*.jpg|*.jpeg|*.png" into separate wildcards for GetFiles.
				string[] p = pattern.Split('|');
				try {


					files = My.MyProject.Computer.FileSystem.GetFiles(My.MyProject.Forms.Form3.TextBox1.Text, Microsoft.VisualBasic.FileIO.SearchOption.SearchAllSubDirectories, p);
				} catch (Exception ex) {
					scanned = false;
					My.MyProject.Forms.Form3.Label6.Text = "";
					fel("Error scanning directory. Could be access denied.");


					return;
				}


				My.MyProject.Forms.Form3.Label6.Text = "(" + files.Count + " pictures)";
				visade = new bool[files.Count];
				int test;
				for (test = 0; test < visade.Length; test++) {
					visade[test] = false;
				}
				scanned = true;
			} else {
				scanned = false;
				fel("Please set picture directory");


			}


		}

		/// <summary>
		/// Builds pattern by appending "|*.ext" for each checked format and dropping the leading
		/// bar: jpg and png give "*.jpg|*.jpeg|*.png". With nothing checked it stays empty.
		/// </summary>
		public void getpattern()
		{
			pattern = "";
			if (My.MyProject.Forms.Form3.CheckBox2.Checked) {
				pattern = pattern + "|*.jpg|*.jpeg";
			}
			if (My.MyProject.Forms.Form3.CheckBox3.Checked) {
				pattern = pattern + "|*.png";
			}
			if (My.MyProject.Forms.Form3.CheckBox4.Checked) {
				pattern = pattern + "|*.gif";
			}
			if (My.MyProject.Forms.Form3.CheckBox5.Checked) {
				pattern = pattern + "|*.tif|*.tiff";
			}
			if (My.MyProject.Forms.Form3.CheckBox6.Checked) {
				pattern = pattern + "|*.bmp";
			}
			if (pattern != "") {
				pattern = Strings.Right(pattern, pattern.Length - 1);
			}

		}

		/// <summary>
		/// Sets the format checkboxes from pattern, ignoring case; the "*.tif" check also matches
		/// "*.tiff".
		/// </summary>
		public void setpattern()
		{
			if (pattern.ToLower().Contains("*.jpg")) {
				My.MyProject.Forms.Form3.CheckBox2.Checked = true;
			} else {
				My.MyProject.Forms.Form3.CheckBox2.Checked = false;
			}
			if (pattern.ToLower().Contains("*.png")) {
				My.MyProject.Forms.Form3.CheckBox3.Checked = true;
			} else {
				My.MyProject.Forms.Form3.CheckBox3.Checked = false;
			}
			if (pattern.ToLower().Contains("*.gif")) {
				My.MyProject.Forms.Form3.CheckBox4.Checked = true;
			} else {
				My.MyProject.Forms.Form3.CheckBox4.Checked = false;
			}
			if (pattern.ToLower().Contains("*.tif")) {
				My.MyProject.Forms.Form3.CheckBox5.Checked = true;
			} else {
				My.MyProject.Forms.Form3.CheckBox5.Checked = false;
			}
			if (pattern.ToLower().Contains("*.bmp")) {
				My.MyProject.Forms.Form3.CheckBox6.Checked = true;
			} else {
				My.MyProject.Forms.Form3.CheckBox6.Checked = false;
			}
		}
		/// <summary>
		/// Ends the app if another process with the same name exists. It then sets defaults,
		/// overlays values from the settings file and snapshots the result in initial for the save
		/// check on close.
		/// </summary>
		private void Form1_Load(System.Object sender, System.EventArgs e)
		{
			if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1) {
				NotifyIcon1.Visible = false;
				Interaction.MsgBox("WakeUp is already running. Check your system tray.", MsgBoxStyle.OkOnly, null);
				ProjectData.EndApp();
			}
			My.MyProject.Forms.Form3.Label6.Text = "V" + My.MyProject.Application.Info.Version.ToString();
			defim = PictureBox1.Image;
			My.MyProject.Computer.FileSystem.CurrentDirectory = My.MyProject.Application.Info.DirectoryPath;

			Opacity = 0;
			// GetLastInputInfo needs cbSize set to the structure size before it is called.
			plii.cbSize = Marshal.SizeOf(plii);
			// Put the size of the structure into cbSize
			plii.dwTime = 0;

			// Seeds Rnd from the system timer so the picture order differs on each run.
			VBMath.Randomize();
			My.MyProject.Forms.Form3.TextBox2.Text = "40";
			My.MyProject.Forms.Form3.TextBox3.Text = "115";
			getpattern();
			My.MyProject.Forms.Form3.TrackBar1.Value = 15;
			My.MyProject.Forms.Form3.TrackBar2.Value = 30;
			My.MyProject.Forms.Form3.TrackBar3.Value = 5;
			My.MyProject.Forms.Form3.CheckBox7.Checked = false;
			My.MyProject.Forms.Form3.CheckBox8.Checked = false;
			My.MyProject.Forms.Form3.TrackBar4.Value = 120;
			My.MyProject.Forms.Form3.CheckBox10.Checked = true;
			My.MyProject.Forms.Form3.CheckBox13.Checked = false;
			My.MyProject.Forms.Form3.TrackBar6.Value = 5;


			try {

				// Lines follow the order written by getsettings. A missing or short file throws,
				// and the catch below leaves every later setting at its default.
				string[] settings = My.MyProject.Computer.FileSystem.ReadAllText(My.MyProject.Application.Info.DirectoryPath + "\\wakeup_settings").Split('\n');
				//timer interval
				if (Conversion.Val(settings[0]) >= My.MyProject.Forms.Form3.TrackBar1.Minimum & Conversion.Val(settings[0]) <= My.MyProject.Forms.Form3.TrackBar1.Maximum) {
					My.MyProject.Forms.Form3.TrackBar1.Value = Convert.ToInt32(Math.Round(Conversion.Val(settings[0])));
				}
				//path
				if (settings[1] != "") {
					My.MyProject.Forms.Form3.TextBox1.Text = settings[1];
				}
				//abot +
				if (settings[2] != "") {
					My.MyProject.Forms.Form3.TextBox2.Text = settings[2];
				}
				//picture interval
				if (Conversion.Val(settings[3]) >= My.MyProject.Forms.Form3.TrackBar2.Minimum & Conversion.Val(settings[3]) <= My.MyProject.Forms.Form3.TrackBar2.Maximum) {
					My.MyProject.Forms.Form3.TrackBar2.Value = Convert.ToInt32(Math.Round(Conversion.Val(settings[3])));
				}
				//percent of screen
				if (settings[4] != "") {
					My.MyProject.Forms.Form3.TextBox3.Text = settings[4];
				}
				//filetypes
				if (settings[5] != "") {
					pattern = settings[5];
				}
				//eff
				if (Conversion.Val(settings[6]) >= My.MyProject.Forms.Form3.TrackBar3.Minimum & Conversion.Val(settings[6]) <= My.MyProject.Forms.Form3.TrackBar3.Maximum) {
					My.MyProject.Forms.Form3.TrackBar3.Value = Convert.ToInt32(Math.Round(Conversion.Val(settings[6])));
				}



				//topline-notopline
				if (settings[7].ToLower() == "notopline") {
					My.MyProject.Forms.Form3.CheckBox1.Checked = false;
				}
				//clock noclock
				if (settings[8].ToLower() == "clock") {
					My.MyProject.Forms.Form3.CheckBox7.Checked = true;
				}
				//halt
				if (settings[9].ToLower() == "halt") {
					My.MyProject.Forms.Form3.CheckBox8.Checked = true;
				}



				//  haltasters
				if (Conversion.Val(settings[10]) >= My.MyProject.Forms.Form3.TrackBar4.Minimum & Conversion.Val(settings[10]) <= My.MyProject.Forms.Form3.TrackBar4.Maximum) {
					My.MyProject.Forms.Form3.TrackBar4.Value = Convert.ToInt32(Math.Round(Conversion.Val(settings[10])));
				}
				//skip small
				if (settings[11].ToLower() == "noskipsmall") {
					My.MyProject.Forms.Form3.CheckBox10.Checked = false;
				}

				//min size
				if (settings[12] != "") {
					My.MyProject.Forms.Form3.TextBox4.Text = settings[12];
				}

				//Show Filenames
				if (settings[13].ToLower() == "nofilenames") {
					My.MyProject.Forms.Form3.CheckBox12.Checked = false;
				}


				//fading
				if (settings[14].ToLower() == "nofading") {
					My.MyProject.Forms.Form3.CheckBox11.Checked = false;
				}

				//opacity
				if (Conversion.Val(settings[15]) >= My.MyProject.Forms.Form3.TrackBar5.Minimum & Conversion.Val(settings[15]) <= My.MyProject.Forms.Form3.TrackBar5.Maximum) {
					My.MyProject.Forms.Form3.TrackBar5.Value = Convert.ToInt32(Math.Round(Conversion.Val(settings[15])));
				}

				//Optimize CPU
				if (settings[16].ToLower() == "cpu") {
					My.MyProject.Forms.Form3.CheckBox13.Checked = true;
				}


				//CPU%
				if (Conversion.Val(settings[17]) >= My.MyProject.Forms.Form3.TrackBar6.Minimum & Conversion.Val(settings[17]) <= My.MyProject.Forms.Form3.TrackBar6.Maximum) {
					My.MyProject.Forms.Form3.TrackBar6.Value = Convert.ToInt32(Math.Round(Conversion.Val(settings[17])));
				}


			} catch (Exception ex) {
			}


			// Makes the format checkboxes match pattern, which may have come from the file.
			setpattern();
			// Snapshot compared with getsettings on close to decide whether to save.
			initial = getsettings();


			if (My.MyProject.Computer.FileSystem.DirectoryExists(My.MyProject.Forms.Form3.TextBox1.Text) == false | (My.MyProject.Forms.Form3.TextBox1.Text == "")) {
				fel("Please set picture directory");
			}



		}

		/// <summary>
		/// Every 10–20 ms during a show: handles Ctrl skipping, ends the show on input and
		/// otherwise fades the opacity up.
		/// </summary>
		private void Timer1_Tick(object sender, System.EventArgs e)
		{
			double opmax = My.MyProject.Forms.Form3.TrackBar5.Value / 100.0;
			// While Ctrl is held the picture stays invisible. On release it takes full opacity,
			// and last is re-read so the Ctrl press itself is not taken as input.
			if (skip) {
				if (My.MyProject.Computer.Keyboard.CtrlKeyDown) {
					Opacity = 0;
					return;
				} else {
					Timer1.Enabled = false;
					skip = false;
					Opacity = My.MyProject.Forms.Form3.TrackBar5.Value / 100.0;
					GetLastInputInfo(ref plii);
					last = plii.dwTime;
					Timer1.Enabled = true;
				}
			}

			GetLastInputInfo(ref plii);

			// New input ends the show, except while Ctrl is held, when the next picture is loaded
			// invisibly.
			if (plii.dwTime != last) {
				//user move mouse abbort show
				antalvisade = 0;


				Timer1.Enabled = false;
				Timer3.Enabled = false;
				if (My.MyProject.Computer.Keyboard.CtrlKeyDown) {
					Opacity = 0;
					skip = true;
					scaleit();
					return;
				}

				Cursor.Show();
				awake = true;


				this.Hide();
				My.MyProject.Forms.Form2.Hide();
				My.MyProject.Forms.Form4.Hide();
				My.MyProject.Forms.Form4.Timer1.Enabled = false;
				// Restarts idle counting for the next show.
				Timer2.Enabled = true;
				PictureBox1.Image = defim;

				try {
					// Disposed only after the PictureBox stops showing it.
					im.Dispose();
				} catch (Exception ex) {
				}


			} else {
				last = plii.dwTime;
				if (Opacity >= opmax) {
					//When opmax reached stop

					return;
				}



				// Each tick adds TrackBar3/1000 opacity: with 5 and a target of 0.8 the form
				// climbs 0.005 per tick and snaps to 0.8 after about 160 ticks.
				double p = Opacity;
				if (p < opmax) {
					p = p + My.MyProject.Forms.Form3.TrackBar3.Value / 1000.0;
				}

				// Within 0.01 of the target it snaps to it; only input watching remains, so the
				// timer slows and the filename overlay is hidden.
				if (p > opmax - 0.01) {
					p = opmax;
					Timer1.Interval = 20;
					My.MyProject.Forms.Form2.Hide();
				}
				if (Opacity != p) {
					Opacity = p;
				}
			}

		}

		/// <summary>
		/// Setting TopMost true then false brings the settings form to the front without pinning it
		/// there.
		/// </summary>
		private void NotifyIcon1_MouseClick(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			My.MyProject.Forms.Form3.TopMost = true;
			My.MyProject.Forms.Form3.Show();
			My.MyProject.Forms.Form3.TopMost = false;
			Hide();

		}

		/// <summary>
		/// Serialises the settings one per line in the index order Form1_Load reads, refreshing
		/// pattern from the checkboxes first.
		/// </summary>
		public string getsettings()
		{
			string notopline = "notopline";
			if (My.MyProject.Forms.Form3.CheckBox1.Checked) {
				notopline = "topline";
			}
			string noClock = "noclock";
			if (My.MyProject.Forms.Form3.CheckBox7.Checked) {
				noClock = "clock";
			}
			string noHalt = "nohalt";
			if (My.MyProject.Forms.Form3.CheckBox8.Checked) {
				noHalt = "halt";

			}
			string noskipsmall = "noskipsmall";
			if (My.MyProject.Forms.Form3.CheckBox10.Checked) {
				noskipsmall = "skipsmall";

			}

			string nofullfilename = "nofilenames";
			if (My.MyProject.Forms.Form3.CheckBox12.Checked) {
				nofullfilename = "filenames";
			}

			string nofade = "nofading";
			if (My.MyProject.Forms.Form3.CheckBox11.Checked) {
				nofade = "fading";
			}

			string nocpu = "nocpu";
			if (My.MyProject.Forms.Form3.CheckBox13.Checked) {
				nocpu = "cpu";
			}



			getpattern();
			return My.MyProject.Forms.Form3.TrackBar1.Value + "\n" + My.MyProject.Forms.Form3.TextBox1.Text + "\n" + My.MyProject.Forms.Form3.TextBox2.Text
			+ "\n" + My.MyProject.Forms.Form3.TrackBar2.Value + "\n" + My.MyProject.Forms.Form3.TextBox3.Text + "\n" + pattern + "\n" + My.MyProject.Forms.Form3.TrackBar3.Value + "\n" + notopline + "\n" + noClock + "\n" + noHalt + "\n" + My.MyProject.Forms.Form3.TrackBar4.Value + "\n" + noskipsmall + "\n" + My.MyProject.Forms.Form3.TextBox4.Text + "\n" + nofullfilename + "\n" + nofade + "\n" + My.MyProject.Forms.Form3.TrackBar5.Value + "\n" + nocpu + "\n" + My.MyProject.Forms.Form3.TrackBar6.Value;
		}

		private void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			//screensaver
			Timer2.Enabled = false;
			Timer1.Enabled = false;
			Timer3.Enabled = false;

			string currentsetting = getsettings();
			// Writes the file only when some setting differs from the loaded snapshot.
			if (currentsetting != initial) {

				try {
					My.MyProject.Computer.FileSystem.WriteAllText(My.MyProject.Application.Info.DirectoryPath + "\\wakeup_settings", currentsetting, false);

				} catch (Exception ex) {
					Interaction.MsgBox("Could not save wakeup_settings. Put the program in a folder that isn't write protected.", MsgBoxStyle.OkOnly, null);
				}
			}
		}



		/// <summary>
		/// Once a second: counts idle seconds and starts a show when they exceed TrackBar1 minutes.
		/// </summary>
		private void Timer2_Tick(object sender, System.EventArgs e)
		{
			// A CPU load above the limit resets the count, postponing the show. cpuload starts at
			// 100, so this holds until the first sample.
			if (My.MyProject.Forms.Form3.CheckBox13.Checked && cpuload > My.MyProject.Forms.Form3.TrackBar6.Value) {

				count = 0;

				return;
			}


			// While the settings form is open, counting pauses but the count is kept.
			if (My.MyProject.Forms.Form3.Visible) {
				//setup form
				return;
			}

			GetLastInputInfo(ref plii);
			if (plii.dwTime == last) {
				if (count < 100000) {
					count = count + 1;
				}
			} else {
				count = 0;

			}
			last = plii.dwTime;

			// TrackBar1 is in minutes: with 15 the show starts when count reaches 901.
			if (count > My.MyProject.Forms.Form3.TrackBar1.Value * 60) {
				//idletimeout

				Timer2.Enabled = false;

				// Scans only once; scandir may open a message box, during which the user may act,
				// so input is read again below.
				if (!scanned) {
					scandir();
				}

				GetLastInputInfo(ref plii);
				if (last != plii.dwTime) {
					//if mousemvove during messagebox
					count = 0;
					Timer2.Enabled = true;
				} else {
					scaleit();
				}
			}
		}

		/// <summary>
		/// Pauses a second, then starts a show at once; last is re-read so earlier input does not
		/// immediately end it in Timer1.
		/// </summary>
		public void test()
		{
			Timer2.Enabled = false;
			System.Threading.Thread.Sleep(1000);
			GetLastInputInfo(ref plii);
			last = plii.dwTime;
			scaleit();
		}

		private void Timer3_Tick(object sender, System.EventArgs e)
		{
			// Seconds per picture, using the same mapping as scaleit's Timer3 interval: −3 gives
			// 0.7.
			double a = My.MyProject.Forms.Form3.TrackBar2.Value;
			if (a < 1) {
				a = (1000 + a * 100) / 1000;
			}
			// Leaves Timer3 running so it retries once Ctrl is released.
			if (skip) {
				return;
			}
			Timer3.Enabled = false;
			antalvisade += 1;
			// With halt on, advancing stops once minutes shown reach TrackBar4: at 30 s per
			// picture and a limit of 120 that is 240 pictures. Timer3 then stays off.
			if (antalvisade * a / 60 < My.MyProject.Forms.Form3.TrackBar4.Value | (My.MyProject.Forms.Form3.CheckBox8.Checked == false)) {
				scaleit();
			} else {
				Label1.Text = "Halted " + Strings.Left(DateTime.Now.TimeOfDay.ToString(), 5);

			}
		}

		/// <summary>
		/// The form stays hidden until a show; idle counting starts here.
		/// </summary>
		private void Form1_Shown(object sender, System.EventArgs e)
		{
			Hide();
			Timer2.Enabled = true;
		}

		private void Timer_cpu_Tick(object sender, System.EventArgs e)
		{
			cpuload = cpumeter.NextValue();
			// Reports the sampled load in a tooltip on the settings form.
			My.MyProject.Forms.Form3.ToolTip1.SetToolTip(My.MyProject.Forms.Form3.Label12, "The cpu load for the last\n30 seconds was: " + cpuload + " %");
		}

		/// <summary>
		/// Wires the form events and sets field defaults before InitializeComponent builds the
		/// controls and timers.
		/// </summary>
		public Form1()
		{
			Load += new EventHandler(Form1_Load);
			FormClosing += new FormClosingEventHandler(Form1_FormClosing);
			Shown += new EventHandler(Form1_Shown);

			cpumeter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
			cpuload = 100;

			skip = false;
			initial = "";
			awake = true;
			antalvisade = 0.0;
			count = 0;
			visade = new bool[11];
			plii = new LASTINPUTINFO();
			up = true;
			lastf = "";
			lastf2 = "";
			last = -1;
			lastIndex = -1;
			scanned = false;
			InitializeComponent();
		}


	}
}
