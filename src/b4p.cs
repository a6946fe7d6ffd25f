/*
 * Runs a form-based program: the constructor works out the executable's directory and device mode,
 * stores shared values in named thread data slots, calls initialize, _globals and __main_app_start
 * in that order, then runs the message loop on shownForm. Controls, forms, timers and helper
 * libraries are kept by name in htControls, and open file streams by key in htStreams; ShowError
 * and CloseProgram walk these tables to pause timers or release everything. Event handlers read
 * and write small text files in the program directory and keep state in string fields parsed with
 * cul. Each handler returns an empty string and reports any exception through ShowError.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using Dbasic.EnhancedControls;
using System.Threading;
using Microsoft.WindowsCE.Forms;

namespace Dbasic {
	public partial class b4p {
		public Color transColor = Color.Violet;
		public SolidBrush foreBrush = new SolidBrush(Color.Violet);
		public Hashtable htSubs = new Hashtable();
		/// <summary>
		/// Name-keyed table of runtime objects; AddRuntimeEvent looks objects up in it, and
		/// ShowError and CloseProgram iterate it.
		/// </summary>
		public CHtControls htControls = new CHtControls();
		public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
		public string sender = "";
		/// <summary>
		/// Open readers and writers keyed by names such as "_main_filin"; Hashtable.Add throws on a
		/// key already present, so a handler must close and remove its entry before the same key is
		/// used again.
		/// </summary>
		public Hashtable htStreams = new Hashtable();
		private static void Main(string[] args) {
			new b4p(args);
		}
		/// <summary>
		/// Controls implementing IEnhancedControl wire the event themselves; any other object goes
		/// through the shared CEnhancedObject helper together with its name.
		/// </summary>
		private void AddRuntimeEvent(string name, string eventName, string subName) {
			if (htControls[name] is IEnhancedControl) {
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
			} else CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
		}
		/// <summary>
		/// Treats an empty string and "0" as equal in either order, so an unset value matches zero:
		/// ("", "0") and ("0", "") are true, while ("0 ", "0") is false because the rest is plain
		/// string equality.
		/// </summary>
		public bool CompareEqual(String lSide, String rSide) {
			if (lSide == "" && rSide == "0" || lSide == "0" && rSide == "") return true;
			return lSide == rSide;
		}
		/// <summary>
		/// One-sided form of CompareEqual: only an empty left side matches a "0" right side, so
		/// ("0", "") is false.
		/// </summary>
		public bool LCompareEqual(String lSide, String rSide) {
			if (lSide == "" && rSide == "0") return true;
			return lSide == rSide;
		}
		/// <summary>
		/// Mirror of LCompareEqual: only "0" on the left matches an empty right side.
		/// </summary>
		public bool RCompareEqual(String lSide, String rSide) {
			if (lSide == "0" && rSide == "") return true;
			return lSide == rSide;
		}
		/// <summary>
		/// Returns true when the program is quitting, either already or because the user chose No,
		/// and false when the user chose to continue. Enabled timers are switched off while the
		/// modal dialog is open, so they cannot tick in that time.
		/// </summary>
		public bool ShowError(Exception ex, string subName) {
			Cursor.Current = Cursors.Default;
			// During shutdown no dialog is shown, so errors raised while tearing down do not
			// prompt the user again.
			if (quitFlag) return true;
			ArrayList enabledList = new ArrayList();
			object c;
			foreach (DictionaryEntry de in htControls) {
				c = de.Value;
				if (c is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)c).Enabled) {
					((System.Windows.Forms.Timer)c).Enabled = false;
					// Only timers that were running are recorded, so timers that were already off
					// stay off after the dialog.
					enabledList.Add(c);
				}
			}
			if (MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message +
				"\r\nContinue?",
				"Basic4ppc",
				MessageBoxButtons.YesNo, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1) == DialogResult.No) {
				// Set before closing the main form, so any later ShowError call returns at once;
				// timers paused above stay disabled on this path.
				quitFlag = true;
				if (mainForm != null) mainForm.Close();
				return true;
			}
			// On Yes, the paused timers are restarted and the caller continues.
			foreach (System.Windows.Forms.Timer t in enabledList) t.Enabled = true;
			return false;
		}
		public Exception lastError;
		/// <summary>
		/// quitFlag is set first, so errors raised during teardown skip the dialog. Streams are
		/// closed before controls are disposed.
		/// </summary>
		public void CloseProgram() {
			quitFlag = true;
			shownForm = null;
			if (CEnhancedObject.htShemotAzamim != null) CEnhancedObject.htShemotAzamim.Clear();
			foreach (DictionaryEntry de in htStreams) ((IStream)de.Value).Close();
			htStreams.Clear();
			object c;
			foreach (DictionaryEntry de in htControls) {
				c = de.Value;
				// The main form is not closed here, but like every other IDisposable entry it is
				// disposed below.
				if (c is EnhancedControls.CEnhancedForm && c != (object)mainForm) {
					((EnhancedControls.CEnhancedForm)c).Close();
				} else if (c is System.Windows.Forms.Timer) ((System.Windows.Forms.Timer)c).Enabled = false;
				// Exceptions from Dispose are swallowed, so one failing object does not stop the
				// loop over the rest.
				try {
					if (c != null && c is IDisposable) ((IDisposable)c).Dispose();
				} catch { }
			}
			htControls.Clear();
			GC.Collect();
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Scale divisors of 1, so the screen width divided by fixX is unchanged.
		/// </summary>
		public const double fixX = 1d;
		public const double fixY = 1d;
		public EnhancedControls.CEnhancedForm mainForm;
		public EnhancedControls.CEnhancedForm shownForm;
		public EnhancedControls.CEnhancedObject CEnhancedObject;
		public CaseInsensitiveComparer caseNotCompare;
		public Comparer caseCompare;
		public CCompareNumbers numbersCompare;
		public bool quitFlag = false;
		Random rnd = new Random();
		/// <summary>
		/// Soft input panel from the WindowsCE forms library; __main_enterbut_click switches it off
		/// before saving.
		/// </summary>
		Microsoft.WindowsCE.Forms.InputPanel inputPanel = new InputPanel();
		private Other Other;
		private object[] localVars = null;
		// package-public variables
		private string[] var__main_args;
		private string var__main_name = "";
		private string var__main_dob = "";
		private string var__main_res = "";
		private string var__main_pob = "";
		private string var__main_byear = "";
		private string var__main_bmonth = "";
		private string var__main_bday = "";
		private string var__main_timeb = "";
		private string var__main_mf = "";
		/// <summary>
		/// _globals fills slots 1 to 4 and leaves slot 0 null.
		/// </summary>
		private string[] var__main_strbio = null;
		private string var__main_lintopoffset = "";
		private string var__main_linbotoffset = "";
		private string var__main_bartopoffset = "";
		private string var__main_barbotoffset = "";
		private string var__main_extbol = "";
		private double[] var__main_arx = null;
		private double[] var__main_ary = null;
		private string var__main_fontsize = "";
		private string var__main_touchstart = "";
		private string var__main_touchstep = "";
		private string var__main_dayg = "";
		private string var__main_monthg = "";
		private string var__main_yearg = "";
		private string var__main_dwmy = "";
		private string var__main_ident = "";
		/// <summary>
		/// Holds "true" or "false" only, because the constructor passes it to bool.Parse.
		/// </summary>
		static public string cPPC;
		/// <summary>
		/// Used with cul for the heading date, the DoB text and the date line on Frythms.
		/// </summary>
		public string dateFormat = "MM/dd/yyyy";
		public string timeFormat = "HH:mm";
		public string b4pdir;
		public Thread tdRunning;
		private EnhancedControls.CEnhancedForm __main_fwait;
		private EnhancedControls.CEnhancedForm __main_frythms;
		private EnhancedControls.CEnhancedForm __main_fselbior;
		private EnhancedControls.CEnhancedDateTime __main_calendar1;
		private EnhancedControls.CEnhancedButton __main_allrythms;
		private EnhancedControls.CEnhancedButton __main_intuitional;
		private EnhancedControls.CEnhancedButton __main_intellectual;
		private EnhancedControls.CEnhancedButton __main_emotional;
		private EnhancedControls.CEnhancedButton __main_physical;
		private EnhancedControls.CEnhancedForm __main_mainmenu;
		private EnhancedControls.CEnhancedButton __main_weekrythms;
		private EnhancedControls.CEnhancedButton __main_yearrythms;
		private EnhancedControls.CEnhancedButton __main_monthrythms;
		private EnhancedControls.CEnhancedButton __main_dayrythms;
		private EnhancedControls.CEnhancedTimer __main_refresht;
		private EnhancedControls.CEnhancedButton __main_currythms;
		private EnhancedControls.CEnhancedForm __main_finsert;
		private EnhancedControls.CEnhancedLabel __main_label10;
		private EnhancedControls.CEnhancedCheckBox __main_extornot;
		private EnhancedControls.CEnhancedLabel __main_label9;
		private EnhancedControls.CEnhancedLabel __main_label8;
		private EnhancedControls.CEnhancedTextBox __main_ures;
		private EnhancedControls.CEnhancedLabel __main_label5;
		private EnhancedControls.CEnhancedLabel __main_label3;
		private EnhancedControls.CEnhancedLabel __main_label2;
		private EnhancedControls.CEnhancedLabel __main_label1;
		private EnhancedControls.CEnhancedButton __main_buok;
		private EnhancedControls.CEnhancedTextBox __main_upob;
		private EnhancedControls.CEnhancedCombo __main_tsex;
		private EnhancedControls.CEnhancedCombo __main_tdiff;
		private EnhancedControls.CEnhancedCombo __main_tob;
		private EnhancedControls.CEnhancedDateTime __main_calendar2;
		private EnhancedControls.CEnhancedTextBox __main_uname;
		private EnhancedControls.CEnhancedForm __main_ftryunlock;
		private EnhancedControls.CEnhancedLabel __main_label13;
		private EnhancedControls.CEnhancedForm __main_fwrong;
		private EnhancedControls.CEnhancedLabel __main_label7;
		private EnhancedControls.CEnhancedForm __main_funlock;
		private EnhancedControls.CEnhancedLabel __main_label11;
		private EnhancedControls.CEnhancedLabel __main_label4;
		private EnhancedControls.CEnhancedTextBox __main_ornum;
		private EnhancedControls.CEnhancedTextBox __main_emailadd;
		private EnhancedControls.CEnhancedButton __main_enterbut;
		private EnhancedControls.CEnhancedLabel __main_label6;
		private EnhancedControls.CEnhancedTextBox __main_sdrg;
		private EnhancedControls.CEnhancedForm __main_finitial;
		private EnhancedControls.CEnhancedButton __main_unlockbut;
		private EnhancedControls.CEnhancedButton __main_bcontinue;
		private EnhancedControls.CEnhancedButton __main_bsettings;
		// non-package-public variables
		private FormLib.FormLib __main_flib;
		private Registry.Registry __main_rgst;
		// other subs and functions
		private string _globals() {
			var__main_name = "Jennifer";
			var__main_dob = "08/15/1987";
			var__main_res = "Liverpool";
			var__main_pob = "Aberdeen";
			var__main_byear = "1985";
			var__main_bmonth = "5";
			var__main_bday = "10";
			var__main_timeb = "0";
			var__main_mf = "2";
			var__main_strbio = new string[5];
			var__main_strbio[1] = "PHYS";
			var__main_strbio[2] = "EMOT";
			var__main_strbio[3] = "INTE";
			var__main_strbio[4] = "INTU";
			var__main_lintopoffset = "66";
			var__main_linbotoffset = "8";
			var__main_bartopoffset = "58";
			var__main_barbotoffset = "16";
			var__main_extbol = "false";
			var__main_arx = new double[242];
			var__main_ary = new double[242];
			var__main_fontsize = "9";
			var__main_touchstart = "0";
			var__main_touchstep = "0";
		    // The current day, month and year are captured once, at startup.
		    var__main_dayg = DateTime.Now.Day.ToString(cul);
		    var__main_monthg = DateTime.Now.Month.ToString(cul);
		    var__main_yearg = DateTime.Now.Year.ToString(cul);
			var__main_dwmy = "0";
			var__main_ident = "-";
			return "";
		}
		/// <summary>
		/// Any exception during startup, including one from initialize, is caught below; the
		/// program then shows a message and ends without a message loop.
		/// </summary>
		public b4p(string[] args) {
			try {
				CEnhancedObject = new EnhancedControls.CEnhancedObject(this);
				Other = new Other(this);
				// Records the thread that built the object before any form code runs.
				tdRunning = Thread.CurrentThread;
				// find exe path and cPPC state:
				b4pdir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
				cPPC = "true";
				// A CodeBase path starting with "file:\" is cut to a plain directory. Only then
				// can a platform other than WinCE switch cPPC to "false". Mono gives "file:/dir".
				if (b4pdir.StartsWith("file:/")) b4pdir = "file:\\" + b4pdir.Remove(0, 5);
				// For example, "file:/home/app" becomes "file:\/home/app" above, and then
				// "/home/app" once six characters are removed here.
				if (b4pdir.StartsWith("file:\\")) {
					b4pdir = b4pdir.Remove(0, 6);
					if (Environment.OSVersion.Platform != PlatformID.WinCE)
						cPPC = "false";
				}

				// Thread.SetData stores values per thread, so code reading these slots must run on
				// this constructor's thread.
				Thread.SetData(Thread.GetNamedDataSlot("cPPC"), bool.Parse(cPPC));
				Thread.SetData(Thread.GetNamedDataSlot("optimized"), true);
				Thread.SetData(Thread.GetNamedDataSlot("b4p"), this);
				Thread.SetData(Thread.GetNamedDataSlot("version"), 6.9d);
				var__main_args = args;
				initialize();
				_globals();
				__main_app_start();
				// When __main_app_start leaves shownForm null, the constructor returns without
				// running a message loop and the program ends.
				if (shownForm != null) {
					Application.Run(shownForm);
				}
			} catch (Exception ex) {
				MessageBox.Show("Error loading program.\n" + ex.Message,
				                "Basic4ppc",
				                MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}
		}
		// subs and functions converted from other code modules
		private string __main_app_start() {
			try {
				// public module FormLib
				{
					// Removing the old entry first keeps the name table from holding an object
					// that is no longer in htControls.
					if (htControls["__main_flib"] != null)
						(CEnhancedObject).htShemotAzamim.Remove( htControls["__main_flib"]);
					__main_flib = new FormLib.FormLib((Form)(CEnhancedObject.GetControlStringOrRef(
						"main", "Frythms"))
						,this
					);
					htControls["__main_flib"] = __main_flib;
					CEnhancedObject.htShemotAzamim[__main_flib] = "__main_flib";
				}
				// public module FormLib
				{
					if (htControls["__main_flib"] != null)
						(CEnhancedObject).htShemotAzamim.Remove( htControls["__main_flib"]);
					__main_flib = new FormLib.FormLib((Form)(CEnhancedObject.GetControlStringOrRef(
						"main", "MainMenu"))
						,htControls
					);
					htControls["__main_flib"] = __main_flib;
					CEnhancedObject.htShemotAzamim[__main_flib] = "__main_flib";
				}
				// public module FormLib
				{
					if (htControls["__main_flib"] != null)
						(CEnhancedObject).htShemotAzamim.Remove( htControls["__main_flib"]);
					__main_flib = new FormLib.FormLib((Form)(CEnhancedObject.GetControlStringOrRef(
						"main", "FSelBior"))
						,null
					);
					htControls["__main_flib"] = __main_flib;
					CEnhancedObject.htShemotAzamim[__main_flib] = "__main_flib";
				}
				// public module Registry
				{
					if (htControls["__main_rgst"] != null)
						(CEnhancedObject).htShemotAzamim.Remove( htControls["__main_rgst"]);
					__main_rgst = new Registry.Registry();
					htControls["__main_rgst"] = __main_rgst;
					CEnhancedObject.htShemotAzamim[__main_rgst] = "__main_rgst";
				}
				__main_drawheadingsettings();
				return "";
			} catch (Exception exc) {
				ShowError(exc, "_main_app_start");
			}
			return "";
		}
		/// <summary>
		/// Gets the birth date in ticks from __main_mydateadd and the birth hour as ticks, then
		/// passes the current date and time to __main_calcday. That call returns counter, addday
		/// and delday by ref, and __main_calcbior turns them into the four cycle values. It then
		/// draws the heading and cycles, and writes the current date and time near the top of
		/// Frythms.
		/// </summary>
		private string __main_currentbiors() {
			try {
				var__main_dwmy = "0";
				string _tickb;
				_tickb = __main_mydateadd("0", var__main_byear, var__main_bmonth, var__main_bday);
				string _tickdel;
				// new DateTime(0).AddHours(h).Ticks is h times TicksPerHour; timeb "2.5" gives
				// 90000000000.
				_tickdel = (new DateTime(0)).AddHours((var__main_timeb==""?0:double.Parse(var__main_timeb, cul))).AddMinutes(0).AddSeconds(0).Ticks.ToString(cul);
				string _counter = "";
				string _addday = "";
				string _delday = "";
				__main_calcday(ref _counter, ref _addday, ref _delday, DateTime.Now.Year.ToString(cul), DateTime.Now.Month.ToString(cul), DateTime.Now.Day.ToString(cul), DateTime.Now.Hour.ToString(cul), DateTime.Now.Minute.ToString(cul), _tickb, _tickdel);
				string _gphys = "";
				string _gemot = "";
				string _ginte = "";
				string _gintu = "";
				__main_calcbior(ref _gphys, ref _gemot, ref _ginte, ref _gintu, _counter, _addday, _delday);
				// The comparison is case-sensitive, so only the exact text "true" selects the
				// E-Biorhythms heading, and "True" gives plain Biorhythms.
				if (LCompareEqual(var__main_extbol, "true")) {
					var__main_ident = "E-Biorhythms";
				} else {
					var__main_ident = "Biorhythms";
				}
				__main_drawheading();
				__main_drawbiors(_gphys, _gemot, _ginte, _gintu);
				string _c;
				// Color.FromArgb(-1) is all bits set, which is opaque white.
				_c = "-1";
				string _size;
				_size = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX).ToString(cul);
				string _x;
				// Centres around half the screen width; a width of 240 gives x = 117.
				_x = ((_size==""?0:double.Parse(_size, cul)) / 2 - 3).ToString(cul);
				string _y;
				_y = "27";
				string _st;
				_st = (DateTime.Now.ToString(dateFormat, cul)) + " " + (DateTime.Now.ToString(timeFormat, cul));
				// One style flag is switched on for the date line, and the call after drawing
				// clears all four flags, so later text on Frythms is drawn plain.
				__main_flib.SetFontStyle((Control)(CEnhancedObject.GetControlStringOrRef("main", "Frythms")), bool.Parse(("true").ToLower(cul)), bool.Parse(("false").ToLower(cul)), bool.Parse(("false").ToLower(cul)), bool.Parse(("false").ToLower(cul)));
				// Draws the text into a box the full screen width wide and 41 pixels high,
				// starting at (x, 27).
				__main_frythms.drawString(__main_frythms.foreGraphics, _st, var__main_fontsize == "" ? 0 : double.Parse(var__main_fontsize, cul), (int)(_x == "" ? 0 : double.Parse(_x, cul)), (int)(_y == "" ? 0 : double.Parse(_y, cul)), (int)(_size == "" ? 0 : double.Parse(_size, cul)), 41, Color.FromArgb((int)(_c == "" ? 0 : double.Parse(_c, cul))));
				__main_flib.SetFontStyle((Control)(CEnhancedObject.GetControlStringOrRef("main", "Frythms")), bool.Parse(("false").ToLower(cul)), bool.Parse(("false").ToLower(cul)), bool.Parse(("false").ToLower(cul)), bool.Parse(("false").ToLower(cul)));
				return "";
			} catch (Exception exc) {
				ShowError(exc, "_main_currentbiors");
			}
			return "";
		}
		/// <summary>
		/// When prfl.tpv exists, reads eight lines in a fixed order, builds the labelled heading
		/// strings and derives the birth year, month, day and hour from the saved ticks plus the
		/// offset hours. Without the file it goes to __main_drawinsertsettings.
		/// </summary>
		private string __main_bcontinue_click() {
			try {
				// File.Exists gives a bool, which is turned into text and compared with "true"
				// case-insensitively.
				if (File.Exists(Path.Combine(b4pdir, "prfl.tpv")).ToString(cul).ToLower(cul) == ("true").ToLower(cul)) {
					htStreams.Add("_main_filin", new CStreamReader(Path.Combine(b4pdir, "prfl.tpv"), System.Text.Encoding.UTF8));
					string _nameline;
					string _bticks;
					string _hourline;
					string _diffline;
					string _sexline;
					string _diff;
					string _sex;
					string _resline;
					string _pobline;
					string _extline;
					_nameline = ((System.IO.StreamReader)htStreams["_main_filin"]).ReadLine();
					// A line missing at the end of the file becomes "@eof@"; if that reaches
					// double.Parse later, the exception is reported through ShowError.
					var__main_name = ((_nameline == null)? "@eof@" : _nameline);
					_bticks = ((System.IO.StreamReader)htStreams["_main_filin"]).ReadLine();
					var__main_timeb = ((_bticks == null)? "@eof@" : _bticks);
					_hourline = ((System.IO.StreamReader)htStreams["_main_filin"]).ReadLine();
					var__main_timeb = ((_hourline == null)? "@eof@" : _hourline);
					_diffline = ((System.IO.StreamReader)htStreams["_main_filin"]).ReadLine();
					_diff = ((_diffline == null)? "@eof@" : _diffline);
					_sexline = ((System.IO.StreamReader)htStreams["_main_filin"]).ReadLine();
					_sex = ((_sexline == null)? "@eof@" : _sexline);
					_resline = ((System.IO.StreamReader)htStreams["_main_filin"]).ReadLine();
					var__main_res = ((_resline == null)? "@eof@" : _resline);
					_pobline = ((System.IO.StreamReader)htStreams["_main_filin"]).ReadLine();
					var__main_pob = ((_pobline == null)? "@eof@" : _pobline);
					_extline = ((System.IO.StreamReader)htStreams["_main_filin"]).ReadLine();
					var__main_extbol = ((_extline == null)? "@eof@" : _extline);
					// The reader is closed and removed before parsing starts, which frees the
					// "_main_filin" key for the next read.
					if (htStreams.Contains("_main_filin")) {
						((IStream)htStreams["_main_filin"]).Close();
						htStreams.Remove("_main_filin");
						GC.Collect();
					}
					// The saved birth date (_bticks, in ticks) for the heading text; the birth year, month
					// and day are taken from the tick sum in the next lines.
					var__main_dob = (new DateTime((long)double.Parse(_bticks, cul))).ToString(dateFormat, cul);
					var__main_name = ("Name: ") + var__main_name;
					var__main_res = ("Res: ") + var__main_res;
					var__main_pob = ("PoB: ") + var__main_pob;
					var__main_dob = ("DoB: ") + var__main_dob;
					// Ticks run in 100-nanosecond steps, so 36 * 1000000000 ticks is one hour;
					// _diff and var__main_timeb are both counted in hours from the saved birth date.
					// For example, _diff = 48 adds 1728000000000 ticks, which is two days.
					var__main_byear = (new DateTime((long)((double.Parse(_bticks, cul) + (_diff==""?0:double.Parse(_diff, cul)) * 36 * 1000000000 + (var__main_timeb==""?0:double.Parse(var__main_timeb, cul)) * 36 * 1000000000)))).Year.ToString(cul);
					var__main_bmonth = (new DateTime((long)((double.Parse(_bticks, cul) + (_diff==""?0:double.Parse(_diff, cul)) * 36 * 1000000000 + (var__main_timeb==""?0:double.Parse(var__main_timeb, cul)) * 36 * 1000000000)))).Month.ToString(cul);
					var__main_bday = (new DateTime((long)((double.Parse(_bticks, cul) + (_diff==""?0:double.Parse(_diff, cul)) * 36 * 1000000000 + (var__main_timeb==""?0:double.Parse(var__main_timeb, cul)) * 36 * 1000000000)))).Day.ToString(cul);
					string _sdt;
					// Ticks for the derived year, month and day, from __main_mydateadd with a zero
					// first argument.
					_sdt = __main_mydateadd("0", var__main_byear, var__main_bmonth, var__main_bday);
					string _dt;
					// Total ticks minus the derived day's ticks leave the part of the time that
					// falls past that day.
					_dt = (double.Parse(_bticks, cul) + (_diff==""?0:double.Parse(_diff, cul)) * 36 * 1000000000 + (var__main_timeb==""?0:double.Parse(var__main_timeb, cul)) * 36 * 1000000000 - (_sdt==""?0:double.Parse(_sdt, cul))).ToString(cul);
					// Ticks become hours; for example, a remainder of 54000000000 ticks gives
					// timeb "1.5".
					var__main_timeb = ( (_dt==""?0:double.Parse(_dt, cul)) / TimeSpan.TicksPerHour).ToString(cul);
					// "M" gives 1 and "F" gives 2; any other value, including "@eof@", leaves
					// var__main_mf unchanged, which is "2" after _globals.
					unchecked { switch (_sex) {
					case "M":
						var__main_mf = "1";
						break;
					case "F":
						var__main_mf = "2";
						break;
					}}
					__main_designbuttons();
					__main_drawheadingmain();
				} else {
					__main_drawinsertsettings();
				}
				return "";
			} catch (Exception exc) {
				ShowError(exc, "_main_bcontinue_click");
			}
			return "";
		}
		/// <summary>
		/// Saves the three unlock text boxes as three lines of key.tpv and then closes funlock. The
		/// file is created or overwritten, not appended, and the line order matches what
		/// __main_unlockbut_click reads back.
		/// </summary>
		private string __main_enterbut_click() {
			try {
				string _bd;
				string _stra2k;
				string _af;
				inputPanel.Enabled = bool.Parse(("false").ToLower(cul));
				_bd = __main_emailadd.Text;
				_stra2k = __main_ornum.Text;
				_af = __main_sdrg.Text;
				// Uses the "_main_filout" key in htStreams, so the entry is closed and removed
				// below before any later write.
				htStreams.Add("_main_filout", new CStreamWriter(Path.Combine(b4pdir, "key.tpv"), false, System.Text.Encoding.UTF8));
				((System.IO.StreamWriter)htStreams["_main_filout"]).WriteLine(_bd);
				((System.IO.StreamWriter)htStreams["_main_filout"]).WriteLine(_stra2k);
				((System.IO.StreamWriter)htStreams["_main_filout"]).WriteLine(_af);
				if (htStreams.Contains("_main_filout")) {
					((IStream)htStreams["_main_filout"]).Close();
					htStreams.Remove("_main_filout");
					GC.Collect();
				}
				__main_funlock.close();
				return "";
			} catch (Exception exc) {
				ShowError(exc, "_main_enterbut_click");
			}
			return "";
		}
		private string __main_unlockbut_click() {
			try {
				__main_funlock.show();
				if (File.Exists(Path.Combine(b4pdir, "key.tpv")).ToString(cul).ToLower(cul) == ("true").ToLower(cul)) {
					htStreams.Add("_main_filin", new CStreamReader(Path.Combine(b4pdir, "key.tpv"), System.Text.Encoding.UTF8));
					string _eme;
					string _ei;
					string _astt;
					string _t;
					string _int;
					string _email;
					string _order;
					string _serial;
					_ei = ((System.IO.StreamReader)htStreams["_main_filin"]).ReadLine();
					_eme = _ei;
					_email = ((_ei == null)? "@eof@" : _eme);
					_astt = ((System.IO.StreamReader)htStreams["_main_filin"]).ReadLine();
					_int = _astt;
					_order = ((_astt == null)? "@eof@" : _int);
					_t = ((System.IO.StreamReader)htStreams["_main_filin"]).ReadLine();
					_serial = ((_t == null)? "@eof@" : _t);
					if (htStreams.Contains("_main_filin")) {
						((IStream)htStreams["_main_filin"]).Close();
						htStreams.Remove("_main_filin");
						GC.Collect();
					}
					__main_emailadd.Text = _email;
					__main_ornum.Text = _order;
					__main_sdrg.Text = _serial;
				}
				return "";
			} catch (Exception exc) {
				ShowError(exc, "_main_unlockbut_click");
			}
			return "";
		}
		/// <summary>
		/// Takes the same path __main_bcontinue_click takes when prfl.tpv is absent.
		/// </summary>
		private string __main_bsettings_click() {
			try {
				__main_drawinsertsettings();
				return "";
			} catch (Exception exc) {
				ShowError(exc, "_main_bsettings_click");
			}
			return "";
		}
	}
}
