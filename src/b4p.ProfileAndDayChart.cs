/*
 * Takes the birth profile typed into the entry form, checks it, saves it to prfl.tpv and works out
 * the birth date and hour used for drawing. The period buttons store a mode code in dwmy, and
 * drawdwmybior reads that code to pick a day, week, month or year calculator. drawdwmybior first
 * works out the plot geometry from the screen size and offsets and passes it on. calcdaybior takes
 * 240 samples across one day, plots them as a curve and adds a frame, axes and labels. All of
 * these share state through the var__main_* globals: buok_click sets byear, bmonth, bday and
 * timeb, and drawdwmybior reads them back.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using Dbasic.EnhancedControls;
using Microsoft.WindowsCE.Forms;

namespace Dbasic
{ 
	///<summary>
	///Class to hold all global variables and functions of the project
	///</summary>
    public partial class b4p
    {
			/// <summary>
			/// Reads every profile field into globals before validating anything, so the name,
			/// residence and place of birth are stored even when the check fails and the wrong-data
			/// form is shown.
			/// </summary>
			private string __main_buok_click () 
			{
			string var__main_bsex = "";
			string var__main_bticks = "";
			string var__main_hourok = "";
			string var__main_diffok = "";
			string var__main_sexok = "";
			string var__main_bdiff = "";
			string var__main_tickb = "";
			string var__main_timeticks = "";
			string var__main_diffcase = "";
			string var__main_hourcase = "";
			string var__main_sexcase = "";
			// Each _ift flag records whether a case branch matched in one of the Select Case style
			// loops below.
			bool _ift_1 = false;
			bool _ift_2 = false;
			bool _ift_3 = false;
		try {
			inputPanel.Enabled = bool.Parse("false".ToLower(cul));
			var__main_name = __main_uname.Text;
			// Remove(9, Length-9) keeps indices 0 to 8, so "ABCDEFGHIJK" becomes "ABCDEFGHI".
			// Residence and place of birth are cut the same way to 10 characters.
			if (var__main_name.Length> 9) {
				var__main_name = var__main_name.Remove(9, (var__main_name.Length-9));
			}
			var__main_res = __main_ures.Text;
			if (var__main_res.Length> 10) {
				var__main_res = var__main_res.Remove(10, (var__main_res.Length-10));
			}
			var__main_pob = __main_upob.Text;
			if (var__main_pob.Length> 10) {
				var__main_pob = var__main_pob.Remove(10, (var__main_pob.Length-10));
			}
			var__main_bticks = __main_calendar2.Value.Ticks.ToString(cul);
			// dob is formatted from the picked date alone, before the hour and offset are added,
			// so it can name a different day than byear/bmonth/bday computed later.
			var__main_dob = (new DateTime((long)double.Parse(var__main_bticks, cul))).ToString(dateFormat, cul);
			var__main_timeb = __main_tob.Text;
			var__main_bdiff = __main_tdiff.Text;
			var__main_bsex = __main_tsex.Text;
			// The checkbox state is stored as the string "true" or "false" because the globals are
			// all strings.
			if (__main_extornot.Checked.ToString(cul).ToLower(cul) == "true") {
				var__main_extbol = "true";
			}
			else {
				var__main_extbol = "false";
			}
			var__main_hourok = "false";
			var__main_diffok = "false";
			var__main_sexok = "false";
			_ift_1 = false;
			// This loop stands in for Select Case. An empty value is rewritten to "0" and tested
			// again, so a blank hour counts as 0 and passes. Any other text that doesn't match
			// leaves hourok "false". Only exact strings "0" to "23" match, so "07" or " 7" fail.
			var__main_hourcase = var__main_timeb;
			while(true) {
				if (var__main_hourcase == "0" || var__main_hourcase == "1" || var__main_hourcase == "2" || var__main_hourcase == "3" || var__main_hourcase == "4" || var__main_hourcase == "5" || var__main_hourcase == "6" || var__main_hourcase == "7" || var__main_hourcase == "8" || var__main_hourcase == "9" || var__main_hourcase == "10" || var__main_hourcase == "11" || var__main_hourcase == "12" || var__main_hourcase == "13" || var__main_hourcase == "14" || var__main_hourcase == "15" || var__main_hourcase == "16" || var__main_hourcase == "17" || var__main_hourcase == "18" || var__main_hourcase == "19" || var__main_hourcase == "20" || var__main_hourcase == "21" || var__main_hourcase == "22" || var__main_hourcase == "23") {
					var__main_hourok = "true";
					_ift_1 = true;
				}
				if (_ift_1 || !(var__main_hourcase == "")) {
					break;
				}
				var__main_hourcase = "0";
			}
			_ift_2 = false;
			// The offset accepts -23 to 23, and the negative forms come from ToString(cul), so
			// they use the culture's negative sign. A blank offset is treated as "0" the same way
			// as a blank hour.
			var__main_diffcase = var__main_bdiff;
			while(true) {
				if (var__main_diffcase == "0" || var__main_diffcase == "1" || var__main_diffcase == "2" || var__main_diffcase == "3" || var__main_diffcase == "4" || var__main_diffcase == "5" || var__main_diffcase == "6" || var__main_diffcase == "7" || var__main_diffcase == "8" || var__main_diffcase == "9" || var__main_diffcase == "10" || var__main_diffcase == "11" || var__main_diffcase == "12" || var__main_diffcase == "13" || var__main_diffcase == "14" || var__main_diffcase == "15" || var__main_diffcase == "16" || var__main_diffcase == "17" || var__main_diffcase == "18" || var__main_diffcase == "19" || var__main_diffcase == "20" || var__main_diffcase == "21" || var__main_diffcase == "22" || var__main_diffcase == "23") {
					var__main_diffok = "true";
					_ift_2 = true;
				}
				else if (var__main_diffcase == (-1).ToString(cul) || var__main_diffcase == (-2).ToString(cul) || var__main_diffcase == (-3).ToString(cul) || var__main_diffcase == (-4).ToString(cul) || var__main_diffcase == (-5).ToString(cul) || var__main_diffcase == (-6).ToString(cul) || var__main_diffcase == (-7).ToString(cul) || var__main_diffcase == (-8).ToString(cul) || var__main_diffcase == (-9).ToString(cul) || var__main_diffcase == (-10).ToString(cul) || var__main_diffcase == (-11).ToString(cul) || var__main_diffcase == (-12).ToString(cul) || var__main_diffcase == (-13).ToString(cul) || var__main_diffcase == (-14).ToString(cul) || var__main_diffcase == (-15).ToString(cul) || var__main_diffcase == (-16).ToString(cul) || var__main_diffcase == (-17).ToString(cul) || var__main_diffcase == (-18).ToString(cul) || var__main_diffcase == (-19).ToString(cul) || var__main_diffcase == (-20).ToString(cul) || var__main_diffcase == (-21).ToString(cul) || var__main_diffcase == (-22).ToString(cul) || var__main_diffcase == (-23).ToString(cul)) {
					var__main_diffok = "true";
					_ift_2 = true;
				}
				if (_ift_2 || !(var__main_diffcase == "")) {
					break;
				}
				var__main_diffcase = "0";
			}
			_ift_3 = false;
			// Sex must be exactly "M" or "F", and the match is case-sensitive. mf becomes "1" or
			// "2". A blank becomes "0", which matches neither, so a blank sex fails.
			var__main_sexcase = var__main_bsex;
			while(true) {
				if (var__main_sexcase == "M") {
					var__main_sexok = "true";
					var__main_mf = "1";
					_ift_3 = true;
				}
				else if (var__main_sexcase == "F") {
					var__main_sexok = "true";
					var__main_mf = "2";
					_ift_3 = true;
				}
				if (_ift_3 || !(var__main_sexcase == "")) {
					break;
				}
				var__main_sexcase = "0";
			}
			// The hour, offset and sex must all be "true" before anything is written.
			if (LCompareEqual(var__main_hourok, "true") && LCompareEqual(var__main_diffok, "true") && LCompareEqual(var__main_sexok, "true")) {
				// Overwrites prfl.tpv with UTF-8 text, one value per line: name, ticks, hour,
				// offset, sex, residence, place of birth, extension flag. Anything that reads the
				// file depends on this order. The stream lives in htStreams under "_main_filout"
				// and is removed after Close, so the next confirm can Add the key again.
				htStreams.Add("_main_filout", new CStreamWriter(Path.Combine(b4pdir, "prfl.tpv"), false, Encoding.UTF8));
				((StreamWriter)htStreams["_main_filout"]).WriteLine(var__main_name);
				((StreamWriter)htStreams["_main_filout"]).WriteLine(var__main_bticks);
				((StreamWriter)htStreams["_main_filout"]).WriteLine(var__main_timeb);
				((StreamWriter)htStreams["_main_filout"]).WriteLine(var__main_bdiff);
				((StreamWriter)htStreams["_main_filout"]).WriteLine(var__main_bsex);
				((StreamWriter)htStreams["_main_filout"]).WriteLine(var__main_res);
				((StreamWriter)htStreams["_main_filout"]).WriteLine(var__main_pob);
				((StreamWriter)htStreams["_main_filout"]).WriteLine(var__main_extbol);
				if (htStreams.Contains("_main_filout")) {
					((IStream)htStreams["_main_filout"]).Close();
					htStreams.Remove("_main_filout");
					GC.Collect();
				}
				// The label prefixes are added only after the file is written, so the file holds
				// the raw values while the globals carry display text.
				var__main_name = var__main_name.Insert(0, "Name: ");
				var__main_res = var__main_res.Insert(0, "Res: ");
				var__main_pob = var__main_pob.Insert(0, "PoB: ");
				var__main_dob = var__main_dob.Insert(0, "DoB: ");
				// Birth instant in ticks is the picked birth date plus (offset + hour) hours, at
				// 3600 * 10^7 ticks per hour. For example, offset 2 and hour 5 add 7 * 3.6e10 =
				// 2.52e11 ticks. An empty field counts as 0.
				var__main_byear = (new DateTime((long)(double.Parse(var__main_bticks, cul)+(var__main_bdiff==""?0:double.Parse(var__main_bdiff, cul))*3600*Math.Pow(10, 7)+(var__main_timeb==""?0:double.Parse(var__main_timeb, cul))*3600*Math.Pow(10, 7)))).Year.ToString(cul);
				// This is the same adjusted-instant expression as for the year. The three copies
				// must stay identical or year, month and day could disagree.
				var__main_bmonth = (new DateTime((long)(double.Parse(var__main_bticks, cul)+(var__main_bdiff==""?0:double.Parse(var__main_bdiff, cul))*3600*Math.Pow(10, 7)+(var__main_timeb==""?0:double.Parse(var__main_timeb, cul))*3600*Math.Pow(10, 7)))).Month.ToString(cul);
				var__main_bday = (new DateTime((long)(double.Parse(var__main_bticks, cul)+(var__main_bdiff==""?0:double.Parse(var__main_bdiff, cul))*3600*Math.Pow(10, 7)+(var__main_timeb==""?0:double.Parse(var__main_timeb, cul))*3600*Math.Pow(10, 7)))).Day.ToString(cul);
				// tickb is mydateadd's value for the adjusted year, month and day, and it is
				// subtracted from the full adjusted instant next.
				var__main_tickb = __main_mydateadd("0", var__main_byear, var__main_bmonth, var__main_bday);
				// timeticks is the adjusted birth instant minus tickb, still in ticks.
				var__main_timeticks = (double.Parse(var__main_bticks, cul)+(var__main_bdiff==""?0:double.Parse(var__main_bdiff, cul))*3600*Math.Pow(10, 7)+(var__main_timeb==""?0:double.Parse(var__main_timeb, cul))*3600*Math.Pow(10, 7)-(var__main_tickb==""?0:double.Parse(var__main_tickb, cul))).ToString(cul);
				// Dividing by TicksPerHour (3.6e10) turns ticks into hours, so 2.52e11 gives "7".
				// From here on timeb holds this derived hour instead of the typed text, and
				// drawdwmybior reads it.
				var__main_timeb = ((var__main_timeticks==""?0:double.Parse(var__main_timeticks, cul))/TimeSpan.TicksPerHour).ToString(cul);
				// Only after a successful save are the buttons redesigned and the entry form
				// closed.
				__main_designbuttons();
				__main_finsert.close();
			}
			else {
				// On failed validation nothing is written and the derived date fields keep their
				// previous values.
				__main_wrongdata();
			}
		}
		catch (Exception e) {
			// Each handler reports exceptions through ShowError with its own name and returns an
			// empty string on every path.
			ShowError(e,"_main_buok_click");
			return "";
		}
		return "";
		}

			/// <summary>
			/// Shows the wrong-data form, which buok_click opens when validation fails.
			/// </summary>
			private string __main_wrongdata () 
			{
		try {
			__main_fwrong.show();
			return "";
		}
		catch (Exception e) {
			ShowError(e,"_main_wrongdata");
			return "";
		}
		}

			/// <summary>
			/// Shows the unlock form, with errors reported like the other handlers.
			/// </summary>
			private string __main_trytounlock () 
			{
		try {
			__main_ftryunlock.show();
			return "";
		}
		catch (Exception e) {
			ShowError(e,"_main_trytounlock");
			return "";
		}
		}

			/// <summary>
			/// Mode codes are 1 day, 2 week, 3 month and 4 year, and drawdwmybior's switch reads
			/// them. The code is stored before the heading redraw runs so that it sees the new
			/// mode.
			/// </summary>
			private string __main_dayrythms_click () 
			{
		try {
			var__main_dwmy = "1";
			__main_drawheadingfselbior();
			return "";
		}
		catch (Exception e) {
			ShowError(e,"_main_dayrythms_click");
			return "";
		}
		}

			/// <summary>
			/// Same as the day handler, with mode code 2.
			/// </summary>
			private string __main_weekrythms_click () 
			{
		try {
			var__main_dwmy = "2";
			__main_drawheadingfselbior();
			return "";
		}
		catch (Exception e) {
			ShowError(e,"_main_weekrythms_click");
			return "";
		}
		}

			/// <summary>
			/// Same as the day handler, with mode code 3.
			/// </summary>
			private string __main_monthrythms_click () 
			{
		try {
			var__main_dwmy = "3";
			__main_drawheadingfselbior();
			return "";
		}
		catch (Exception e) {
			ShowError(e,"_main_monthrythms_click");
			return "";
		}
		}

			/// <summary>
			/// Same as the day handler, with mode code 4.
			/// </summary>
			private string __main_yearrythms_click () 
			{
		try {
			var__main_dwmy = "4";
			__main_drawheadingfselbior();
			return "";
		}
		catch (Exception e) {
			ShowError(e,"_main_yearrythms_click");
			return "";
		}
		}

			/// <summary>
			/// Works out the geometry shared by all periods, then hands it, along with bperiod
			/// unchanged, to the calculator for the current dwmy.
			/// </summary>
			private string __main_drawdwmybior(string var__main_bperiod) 
			{
			string var__main_tickb = "";
			string var__main_tickdel = "";
			string var__main_sigwidth = "";
			string var__main_maxsigheight = "";
			string var__main_sigstart = "";
			string var__main_dwmycase = "";
			bool _ift_4 = false;
		try {
			// Boolean.Parse("true") is always true, so the wait cursor is always chosen.
			System.Windows.Forms.Cursor.Current = (Boolean.Parse("true".ToLower(cul))?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default);
			var__main_tickb = __main_mydateadd("0", var__main_byear, var__main_bmonth, var__main_bday);
			// tickdel is timeb hours expressed as ticks, so timeb "7" gives 2.52e11.
			var__main_tickdel = new DateTime(0).AddHours((var__main_timeb==""?0:double.Parse(var__main_timeb, cul))).AddMinutes(0).AddSeconds(0).Ticks.ToString(cul);
			var__main_sigwidth = ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width)/fixX).ToString(cul);
			// Subtracts the scaleY*52 pixels reserved below the plot from the screen height, then
			// divides by fixY.
			var__main_maxsigheight = (((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height-scaleY*(52))/fixY)).ToString(cul);
			// Removes the top and bottom offsets and halves the result, so maxsigheight is the
			// half-height of the plot band. For example, 268 minus offsets 20 and 20 gives 114.
			var__main_maxsigheight = ((((var__main_maxsigheight==""?0:double.Parse(var__main_maxsigheight, cul))-(var__main_lintopoffset==""?0:double.Parse(var__main_lintopoffset, cul))-(var__main_linbotoffset==""?0:double.Parse(var__main_linbotoffset, cul)))/2)).ToString(cul);
			// sigstart is the midline y. With top offset 20 and half-height 114 it is 134.
			var__main_sigstart = ((var__main_maxsigheight==""?0:double.Parse(var__main_maxsigheight, cul))+(var__main_lintopoffset==""?0:double.Parse(var__main_lintopoffset, cul))).ToString(cul);
			_ift_4 = false;
			var__main_dwmycase = var__main_dwmy;
			// An empty dwmy becomes "0", and neither "0" nor any other unknown code matches, so
			// nothing is drawn.
			while(true) {
				if (var__main_dwmycase == "1") {
					__main_calcdaybior(var__main_bperiod, var__main_tickdel, var__main_tickb, var__main_sigwidth, var__main_maxsigheight, var__main_lintopoffset, var__main_sigstart);
					_ift_4 = true;
				}
				else if (var__main_dwmycase == "2") {
					__main_calcweekbior(var__main_bperiod, var__main_tickdel, var__main_tickb, var__main_sigwidth, var__main_maxsigheight, var__main_lintopoffset, var__main_sigstart);
					_ift_4 = true;
				}
				else if (var__main_dwmycase == "3") {
					__main_calcmonthbior(var__main_bperiod, var__main_tickdel, var__main_tickb, var__main_sigwidth, var__main_maxsigheight, var__main_lintopoffset, var__main_sigstart);
					_ift_4 = true;
				}
				else if (var__main_dwmycase == "4") {
					__main_calcyearbior(var__main_bperiod, var__main_tickdel, var__main_tickb, var__main_sigwidth, var__main_maxsigheight, var__main_lintopoffset, var__main_sigstart);
					_ift_4 = true;
				}
				if (_ift_4 || !(var__main_dwmycase == "")) {
					break;
				}
				var__main_dwmycase = "0";
			}
		}
		catch (Exception e) {
			ShowError(e,"_main_drawdwmybior");
			return "";
		}
		return "";
		}

			/// <summary>
			/// Samples 240 points across one day and draws the curve three times for thickness. It
			/// then adds a frame, a midline, hour and percent axes, and a date heading.
			/// </summary>
			private string __main_calcdaybior(string var__main_bperiod, string var__main_tickdel, string var__main_tickb, string var__main_sigwidth, string var__main_maxsigheight, string var__main_topoffset, string var__main_sigstart) 
			{
			string var__main_level = "";
			string var__main_scrwidth = "";
			string var__main_counter = "";
			string var__main_addday = "";
			string var__main_delday = "";
			string var__main_cnt = "";
			string var__main_win = "";
			string var__main_j = "";
			string var__main_k = "";
			string var__main_pd = "";
			string var__main_h = "";
			string var__main_safth = "";
		try {
			// calconebior overwrites level through its ref parameter for each sample.
			var__main_level = "0";
			var__main_scrwidth = ((System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width)/fixX).ToString(cul);
			// calcday fills counter, addday and delday by ref from the selected date and the birth
			// ticks. The addday it returns is replaced below by the per-sample offset.
			__main_calcday(ref var__main_counter, ref var__main_addday, ref var__main_delday, var__main_yearg, var__main_monthg, var__main_dayg, "0", "0", var__main_tickb, var__main_tickdel);
			var__main_cnt = (-1).ToString(cul);
			// win is 1/240 of a day, which is 6 minutes. The 24 by 10 loop below gives 240 samples
			// covering exactly one day.
			var__main_win = (0.004166666666666667).ToString(cul);
			var__main_touchstart = __main_mydateadd("0", var__main_yearg, var__main_monthg, var__main_dayg);
			// touchstep is one sample's width in ticks: 0.0041666… times 8.64e11 is 3.6e9, which
			// is 6 minutes.
			var__main_touchstep = ((var__main_win==""?0:double.Parse(var__main_win, cul))*TimeSpan.TicksPerDay).ToString(cul);
			// addday starts at minus win so the first increment gives 0, and the last sample is
			// 239/240 of a day.
			var__main_addday = (-1*(var__main_win==""?0:double.Parse(var__main_win, cul))).ToString(cul);
			var__main_j = "0";
			double _loopend_1 = 23; // For j = 0 To 23
			double _loopvar_1 = (var__main_j==""?0:double.Parse(var__main_j, cul));
			while (_loopvar_1 <= _loopend_1) {
				var__main_k = "0";
				double _loopend_2 = 9; // For k = 0 To 9
				double _loopvar_2 = (var__main_k==""?0:double.Parse(var__main_k, cul));
				while (_loopvar_2 <= _loopend_2) {
					var__main_addday = ((var__main_addday==""?0:double.Parse(var__main_addday, cul)) + (var__main_win==""?0:double.Parse(var__main_win, cul))).ToString(cul);
					var__main_cnt = ((var__main_cnt==""?0:double.Parse(var__main_cnt, cul)) + 1).ToString(cul);
					__main_calconebior(ref var__main_level, var__main_bperiod, var__main_counter, var__main_addday, var__main_delday);
					// Spreads cnt 0 to 239 over x 0 to sigwidth-1. With sigwidth 240, cnt 120
					// gives floor(120/240*239) = 119.
					var__main_arx[(int)(var__main_cnt==""?0:double.Parse(var__main_cnt, cul))] = Math.Floor((var__main_cnt==""?0:double.Parse(var__main_cnt, cul))/240*((var__main_sigwidth==""?0:double.Parse(var__main_sigwidth, cul))-1));
					// level is scaled as a percentage of maxsigheight, then flipped so positive
					// values plot above the midline: y = sigstart - pd.
					var__main_pd = Math.Floor((var__main_level==""?0:double.Parse(var__main_level, cul))*(var__main_maxsigheight==""?0:double.Parse(var__main_maxsigheight, cul))/100).ToString(cul);
					// This is sigstart - pd. For example, level 50 with half-height 114 gives pd
					// 57, and with sigstart 134 that gives y 77. Level 100 reaches the top of the
					// band.
					var__main_ary[(int)(var__main_cnt==""?0:double.Parse(var__main_cnt, cul))] = (var__main_pd==""?0:double.Parse(var__main_pd, cul))*-1+(var__main_maxsigheight==""?0:double.Parse(var__main_maxsigheight, cul))+(var__main_topoffset==""?0:double.Parse(var__main_topoffset, cul));
					_loopvar_2 = _loopvar_2 + 1;
					var__main_k = _loopvar_2.ToString(cul);
				}
				_loopvar_1 = _loopvar_1 + 1;
				var__main_j = _loopvar_1.ToString(cul);
			}
			// Points 240 and 241 sit on the midline at the right edge and then at x=1, so the
			// shape drawn by drawarrays returns along the axis. The shift loops below stop at 239
			// and leave these two points alone.
			var__main_arx[240] = (var__main_scrwidth==""?0:double.Parse(var__main_scrwidth, cul))-1;
			var__main_ary[240] = (var__main_sigstart==""?0:double.Parse(var__main_sigstart, cul));
			var__main_arx[241] = 1;
			var__main_ary[241] = (var__main_sigstart==""?0:double.Parse(var__main_sigstart, cul));
			__main_drawarrays(var__main_bperiod);
			var__main_j = "0";
			double _loopend_3 = 239; // For j = 0 To 239
			double _loopvar_3 = (var__main_j==""?0:double.Parse(var__main_j, cul));
			while (_loopvar_3 <= _loopend_3) {
				// The curve is drawn at y, then at y+1, then at y-1 after the -2 shift, which
				// makes it three pixels thick. The arrays are left one pixel above their computed
				// values.
				var__main_ary[(int)(var__main_j==""?0:double.Parse(var__main_j, cul))] = var__main_ary[(int)(var__main_j==""?0:double.Parse(var__main_j, cul))] + 1;
				_loopvar_3 = _loopvar_3 + 1;
				var__main_j = _loopvar_3.ToString(cul);
			}
			__main_drawarrays(var__main_bperiod);
			var__main_j = "0";
			double _loopend_4 = 239; // For j = 0 To 239
			double _loopvar_4 = (var__main_j==""?0:double.Parse(var__main_j, cul));
			while (_loopvar_4 <= _loopend_4) {
				var__main_ary[(int)(var__main_j==""?0:double.Parse(var__main_j, cul))] = var__main_ary[(int)(var__main_j==""?0:double.Parse(var__main_j, cul))] - 2;
				_loopvar_4 = _loopvar_4 + 1;
				var__main_j = _loopvar_4.ToString(cul);
			}
			__main_drawarrays(var__main_bperiod);
			// Light blue frame lines are two pixels wide at each side and span sigstart ±
			// maxsigheight. After them comes the black midline.
			__main_frythms.line(__main_frythms.foreGraphics, (int)((var__main_scrwidth==""?0:double.Parse(var__main_scrwidth, cul))-1), (int)((var__main_sigstart==""?0:double.Parse(var__main_sigstart, cul))+(var__main_maxsigheight==""?0:double.Parse(var__main_maxsigheight, cul))), (int)((var__main_scrwidth==""?0:double.Parse(var__main_scrwidth, cul))-1), (int)((var__main_sigstart==""?0:double.Parse(var__main_sigstart, cul))-(var__main_maxsigheight==""?0:double.Parse(var__main_maxsigheight, cul))), Color.FromArgb(128, 180, 255), false, false);
			__main_frythms.line(__main_frythms.foreGraphics, (int)((var__main_scrwidth==""?0:double.Parse(var__main_scrwidth, cul))-2), (int)((var__main_sigstart==""?0:double.Parse(var__main_sigstart, cul))+(var__main_maxsigheight==""?0:double.Parse(var__main_maxsigheight, cul))), (int)((var__main_scrwidth==""?0:double.Parse(var__main_scrwidth, cul))-2), (int)((var__main_sigstart==""?0:double.Parse(var__main_sigstart, cul))-(var__main_maxsigheight==""?0:double.Parse(var__main_maxsigheight, cul))), Color.FromArgb(128, 180, 255), false, false);
			__main_frythms.line(__main_frythms.foreGraphics, 0, (int)((var__main_sigstart==""?0:double.Parse(var__main_sigstart, cul))+(var__main_maxsigheight==""?0:double.Parse(var__main_maxsigheight, cul))), 0, (int)((var__main_sigstart==""?0:double.Parse(var__main_sigstart, cul))-(var__main_maxsigheight==""?0:double.Parse(var__main_maxsigheight, cul))), Color.FromArgb(128, 180, 255), false, false);
			__main_frythms.line(__main_frythms.foreGraphics, 1, (int)((var__main_sigstart==""?0:double.Parse(var__main_sigstart, cul))+(var__main_maxsigheight==""?0:double.Parse(var__main_maxsigheight, cul))), 1, (int)((var__main_sigstart==""?0:double.Parse(var__main_sigstart, cul))-(var__main_maxsigheight==""?0:double.Parse(var__main_maxsigheight, cul))), Color.FromArgb(128, 180, 255), false, false);
			__main_frythms.line(__main_frythms.foreGraphics, 0, (int)(var__main_sigstart==""?0:double.Parse(var__main_sigstart, cul)), (int)((var__main_sigwidth==""?0:double.Parse(var__main_sigwidth, cul))-1), (int)(var__main_sigstart==""?0:double.Parse(var__main_sigstart, cul)), Color.FromArgb(0, 0, 0), false, false);
			var__main_h = "Date: " + __main_calendar1.Value.ToString(dateFormat, cul);
			// Color.FromArgb(-1) sets every ARGB bit, so the heading is drawn in opaque white.
			var__main_cnt = (-1).ToString(cul);
			// safth is half the width minus 3 and is the heading box's left edge. The variable is
			// reused later as the percent label.
			var__main_safth = ((var__main_scrwidth==""?0:double.Parse(var__main_scrwidth, cul))/2-3).ToString(cul);
			var__main_cnt = (-1).ToString(cul);
			// The first style flag is switched on for the heading only and cleared again right
			// after drawing it.
			__main_flib.SetFontStyle((Control)CEnhancedObject.GetControlStringOrRef("main", "Frythms"), Boolean.Parse("true".ToLower(cul)), Boolean.Parse("false".ToLower(cul)), Boolean.Parse("false".ToLower(cul)), Boolean.Parse("false".ToLower(cul)));
			__main_frythms.drawString(__main_frythms.foreGraphics, var__main_h, var__main_fontsize==""?0:double.Parse(var__main_fontsize, cul), (int)(var__main_safth==""?0:double.Parse(var__main_safth, cul)), 27, (int)(var__main_scrwidth==""?0:double.Parse(var__main_scrwidth, cul)), 41, Color.FromArgb((int)(var__main_cnt==""?0:double.Parse(var__main_cnt, cul))));
			__main_flib.SetFontStyle((Control)CEnhancedObject.GetControlStringOrRef("main", "Frythms"), Boolean.Parse("false".ToLower(cul)), Boolean.Parse("false".ToLower(cul)), Boolean.Parse("false".ToLower(cul)), Boolean.Parse("false".ToLower(cul)));
			// The hour axis has five ticks at j*h, labelled 0, 6, 12, 18 and 24. h, cnt and win
			// are reused here as scratch values.
			var__main_h = (Math.Floor((var__main_scrwidth==""?0:double.Parse(var__main_scrwidth, cul))/4)).ToString(cul);
			var__main_cnt = "0";
			var__main_j = "0";
			double _loopend_5 = 4; // For j = 0 To 4
			double _loopvar_5 = (var__main_j==""?0:double.Parse(var__main_j, cul));
			while (_loopvar_5 <= _loopend_5) {
				var__main_cnt = ((var__main_j==""?0:double.Parse(var__main_j, cul)) * (var__main_h==""?0:double.Parse(var__main_h, cul))).ToString(cul);
				__main_frythms.line(__main_frythms.foreGraphics, (int)(var__main_cnt==""?0:double.Parse(var__main_cnt, cul)), (int)((var__main_sigstart==""?0:double.Parse(var__main_sigstart, cul))-5), (int)(var__main_cnt==""?0:double.Parse(var__main_cnt, cul)), (int)((var__main_sigstart==""?0:double.Parse(var__main_sigstart, cul))+5), Color.FromArgb(0, 0, 0), false, false);
				// By default a label is moved left by 3 samples' width. The first label moves
				// right by 5 to stay inside the left edge, and the later ones move left by 12 or
				// 14 to stay inside the right edge. With width 240 the last tick is at 240 and its
				// label at 226.
				var__main_win = ((var__main_cnt==""?0:double.Parse(var__main_cnt, cul)) - 3 * ((var__main_scrwidth==""?0:double.Parse(var__main_scrwidth, cul)) / 240)).ToString(cul);
				if ((var__main_j==""?0:double.Parse(var__main_j, cul)) < 1) {
					var__main_win = ((var__main_cnt==""?0:double.Parse(var__main_cnt, cul)) + 5).ToString(cul);
				}
				if ((var__main_j==""?0:double.Parse(var__main_j, cul)) > 1) {
					var__main_win = ((var__main_cnt==""?0:double.Parse(var__main_cnt, cul)) - 12).ToString(cul);
				}
				if ((var__main_j==""?0:double.Parse(var__main_j, cul)) > 3) {
					var__main_win = ((var__main_cnt==""?0:double.Parse(var__main_cnt, cul)) - 14).ToString(cul);
				}
				__main_frythms.drawString(__main_frythms.foreGraphics, ((var__main_j==""?0:double.Parse(var__main_j, cul)) * 6).ToString(cul), var__main_fontsize==""?0:double.Parse(var__main_fontsize, cul), (int)(var__main_win==""?0:double.Parse(var__main_win, cul)), (int)((var__main_sigstart==""?0:double.Parse(var__main_sigstart, cul))+5), (int)((var__main_win==""?0:double.Parse(var__main_win, cul)) + 20), (int)((var__main_sigstart==""?0:double.Parse(var__main_sigstart, cul))+19), Color.FromArgb(0, 0, 0));
				_loopvar_5 = _loopvar_5 + 1;
				var__main_j = _loopvar_5.ToString(cul);
			}
			// A black line at x=1 is drawn over the blue frame line to serve as the y-axis.
			__main_frythms.line(__main_frythms.foreGraphics, 1, (int)((var__main_sigstart==""?0:double.Parse(var__main_sigstart, cul))+(var__main_maxsigheight==""?0:double.Parse(var__main_maxsigheight, cul))), 1, (int)((var__main_sigstart==""?0:double.Parse(var__main_sigstart, cul))-(var__main_maxsigheight==""?0:double.Parse(var__main_maxsigheight, cul))), Color.FromArgb(0, 0, 0), false, false);
			// The percent axis has five marks, win = floor(maxsigheight/2) apart, starting at the
			// band top. With half-height 114 and sigstart 134 they fall at y 20, 77, 134, 191 and
			// 248.
			var__main_win = (Math.Floor((var__main_maxsigheight==""?0:double.Parse(var__main_maxsigheight, cul))/2)).ToString(cul);
			var__main_cnt = ((var__main_sigstart==""?0:double.Parse(var__main_sigstart, cul))-(var__main_maxsigheight==""?0:double.Parse(var__main_maxsigheight, cul))).ToString(cul);
			var__main_safth = "150";
			var__main_j = "0";
			double _loopend_6 = 4; // For j = 0 To 4
			double _loopvar_6 = (var__main_j==""?0:double.Parse(var__main_j, cul));
			while (_loopvar_6 <= _loopend_6) {
				var__main_level = ((var__main_cnt==""?0:double.Parse(var__main_cnt, cul)) + (var__main_j==""?0:double.Parse(var__main_j, cul)) * (var__main_win==""?0:double.Parse(var__main_win, cul))).ToString(cul);
				// safth starts at 150 and drops by 50 before each use, so the labels read 100, 50,
				// 0, -50 and -100.
				var__main_safth = ((var__main_safth==""?0:double.Parse(var__main_safth, cul)) - 50).ToString(cul);
				__main_frythms.line(__main_frythms.foreGraphics, 0, (int)(var__main_level==""?0:double.Parse(var__main_level, cul)), 5, (int)(var__main_level==""?0:double.Parse(var__main_level, cul)), Color.FromArgb(0, 0, 0), false, false);
				// The mark at j=2 lies on the midline and gets no "0" label.
				if ((var__main_j==""?0:double.Parse(var__main_j, cul)) < 2 || (var__main_j==""?0:double.Parse(var__main_j, cul)) > 2) {
					__main_frythms.drawString(__main_frythms.foreGraphics, var__main_safth, var__main_fontsize==""?0:double.Parse(var__main_fontsize, cul), 9, (int)((var__main_level==""?0:double.Parse(var__main_level, cul)) - 7), 39, (int)((var__main_level==""?0:double.Parse(var__main_level, cul)) + 7), Color.FromArgb(0, 0, 0));
				}
				_loopvar_6 = _loopvar_6 + 1;
				var__main_j = _loopvar_6.ToString(cul);
			}
		}
		catch (Exception e) {
			ShowError(e,"_main_calcdaybior");
			return "";
		}
		return "";
		}
	}
}
