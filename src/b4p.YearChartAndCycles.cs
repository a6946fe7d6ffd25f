/*
 * Plots one year of a single cycle, whose period arrives in bperiod, as a polygon on the Frythms
 * form's foreground layer, and draws that form's header bands. The year chart samples 240 instants
 * spread evenly over the year in var__main_yearg. For each instant, __main_calcday produces a day
 * counter relative to tickb, a fraction of the day and tickdel in days. __main_calconebior turns
 * those into a level, optionally blended with circadian and ultradian terms. The levels fill the
 * shared arrays var__main_arx and var__main_ary, which __main_drawarrays draws before axes, month
 * ticks and labels are added; __main_drawheading has to run before the year chart, since its red
 * band over rows 28 to 41 would otherwise paint over the year label.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing;
using Dbasic.EnhancedControls;
using FormLib;

namespace Dbasic
{
public partial class b4p
{
	/// <summary>
	/// Parameters arrive as culture-formatted number strings, and every numeric read maps an empty
	/// string to 0. sigwidth is the plot width in pixels, maxsigheight the pixel height of a 100
	/// level, topoffset and sigstart vertical positions. For the curve's zero level to lie on the
	/// axis drawn at sigstart, sigstart must equal topoffset plus maxsigheight. Slots 0 to 241 of
	/// both shared arrays are written, so they must hold at least 242 entries.
	/// </summary>
	private string __main_calcyearbior(string var__main_bperiod,string var__main_tickdel,string var__main_tickb,string var__main_sigwidth,string var__main_maxsigheight,string var__main_topoffset,string var__main_sigstart) 
	{
		try
		{
		string var__main_level="";
		string var__main_w="";
		string var__main_counter="";
		string var__main_addday="";
		string var__main_delday="";
		string var__main_daysinyear="";
		string var__main_deltaday="";
		string var__main_newday="";
		string var__main_m="";
		string var__main_tempheight="";
		string var__main_yearstr="";
		string var__main_col="";
		string var__main_tempstr="";
		string var__main_x="";
		string var__main_tickx="";
		string var__main_days="";
		string var__main_j="";
		string var__main_tempstr1="";
		string var__main_tempstr2="";
		string var__main_temp1="";
		string var__main_temp2="";
		var__main_level=("0");
		// w is the drawing width in layout units: the primary screen width divided by the fixX
		// scale.
		var__main_w=((double.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString(cul), cul)/fixX).ToString(cul));
		// This call is for 1 January at midnight; the loop below recomputes counter, addday and
		// delday for each sample before they are read.
		__main_calcday(ref var__main_counter,ref var__main_addday,ref var__main_delday,var__main_yearg,("1"),("1"),("0"),("0"),var__main_tickb,var__main_tickdel);
		// A year counts as 366 days when floor(y/4)*4 equals y, so 2024 gives 366 and 2023 gives
		// 365.
		if (RCompareEqual((Math.Floor(((var__main_yearg=="") ? 0 : double.Parse(var__main_yearg, cul))/(4))*4).ToString(cul),var__main_yearg)) {
				var__main_daysinyear=("366");
			}else {
				var__main_daysinyear=("365");
			}
			// deltaday is one 240th of the year in ticks, the spacing between samples; for 365
			// days it is about 1.52 days, roughly 36.5 hours.
			var__main_deltaday=((((var__main_daysinyear=="") ? 0 : double.Parse(var__main_daysinyear, cul))/(240)*TimeSpan.TicksPerDay).ToString(cul));
			// touchstart and touchstep are shared fields holding the tick value for 1 January and
			// the spacing in ticks between samples.
			var__main_touchstart=(__main_mydateadd("0",var__main_yearg,"1","1"));
			var__main_touchstep=(var__main_deltaday);
			var__main_m=("0");
			for (;((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))<=(239);) {
				// Each sample's date is taken as 1 January plus m*deltaday ticks, and the value
				// from __main_mydateadd is then read as a tick count.
				var__main_newday=(__main_mydateadd((((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))*((var__main_deltaday=="") ? 0 : double.Parse(var__main_deltaday, cul))).ToString(cul),var__main_yearg,("1"),("1")));
				// The tick count is split into year, month, day, hour and minute because
				// __main_calcday takes calendar parts; seconds and smaller parts are dropped.
				var__main_tempstr1=new DateTime((long)((var__main_newday=="") ? 0 : double.Parse(var__main_newday, cul))).Year.ToString(cul);
				var__main_tempstr2=new DateTime((long)((var__main_newday=="") ? 0 : double.Parse(var__main_newday, cul))).Month.ToString(cul);
				__main_calcday(ref var__main_counter,ref var__main_addday,ref var__main_delday,var__main_tempstr1,var__main_tempstr2,new DateTime((long)((var__main_newday=="") ? 0 : double.Parse(var__main_newday, cul))).Day.ToString(cul),new DateTime((long)((var__main_newday=="") ? 0 : double.Parse(var__main_newday, cul))).Hour.ToString(cul),new DateTime((long)((var__main_newday=="") ? 0 : double.Parse(var__main_newday, cul))).Minute.ToString(cul),var__main_tickb,var__main_tickdel);
				// __main_calconebior writes the cycle value into level by reference, using the
				// counter, addday and delday just produced by __main_calcday.
				__main_calconebior(ref var__main_level,var__main_bperiod,var__main_counter,var__main_addday,var__main_delday);
				// x positions spread the 240 samples over sigwidth-1 pixels: with sigwidth 481,
				// m=120 gives floor(120/240*480)=240, and m=239 lands at 478.
				var__main_arx[(int)((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))]=(Math.Floor((((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))/(240))*(((var__main_sigwidth=="") ? 0 : double.Parse(var__main_sigwidth, cul))-1)));
				// level is a percentage from -100 to 100, scaled to pixels: level 50 with maxsigheight 80
				// gives 40.
				var__main_tempheight=(Math.Floor(((((var__main_level=="") ? 0 : double.Parse(var__main_level, cul))*((var__main_maxsigheight=="") ? 0 : double.Parse(var__main_maxsigheight, cul)))/(100))).ToString(cul));
				// Screen y grows downward, so the height is subtracted from maxsigheight plus
				// topoffset: level 0 sits at topoffset+maxsigheight and level 100 at topoffset.
				// With maxsigheight 80 and topoffset 120, level 50 gives 80-40+120 = 160.
				var__main_ary[(int)((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))]=((((var__main_tempheight=="") ? 0 : double.Parse(var__main_tempheight, cul))*((-1))+((var__main_maxsigheight=="") ? 0 : double.Parse(var__main_maxsigheight, cul))+((var__main_topoffset=="") ? 0 : double.Parse(var__main_topoffset, cul))));
				var__main_m=((((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))+(1)).ToString(cul));
			}
			// Two extra points, at the right edge and back at x 1, both at the axis height
			// sigstart, close the polygon along the axis: it runs from the last sample to the
			// axis, back to the left side and up to the first sample.
			var__main_arx[240]=((((var__main_w=="") ? 0 : double.Parse(var__main_w, cul))-(1)));
			var__main_ary[240]=((((var__main_sigstart=="") ? 0 : double.Parse(var__main_sigstart, cul))));
			var__main_arx[241]=(1);
			var__main_ary[241]=((((var__main_sigstart=="") ? 0 : double.Parse(var__main_sigstart, cul))));
			// The curve is drawn three times: at its computed height, one pixel lower and one
			// pixel higher, which widens the outline to three pixels. The closing points at 240
			// and 241 are never shifted.
			__main_drawarrays(var__main_bperiod);
			var__main_m=("0");
			for (;((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))<=(239);) {
				var__main_ary[(int)((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))]=((var__main_ary[(int)((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))]+1));
				var__main_m=((((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))+(1)).ToString(cul));
			}
			__main_drawarrays(var__main_bperiod);
			var__main_m=("0");
			for (;((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))<=(239);) {
				// Subtracting 2 undoes the previous +1 and moves one further, leaving this copy
				// one pixel above the original.
				var__main_ary[(int)((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))]=((var__main_ary[(int)((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))]-2));
				var__main_m=((((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))+(1)).ToString(cul));
			}
			__main_drawarrays(var__main_bperiod);
			// Vertical lines at x w-1, w-2, 0 and 1 span from sigstart-maxsigheight to
			// sigstart+maxsigheight and mark the plot's left and right edges in the same color
			// __main_drawheading uses as background.
			__main_frythms.line(__main_frythms.foreGraphics,(int)((((var__main_w=="") ? 0 : double.Parse(var__main_w, cul))-(1)))
						,(int)((((var__main_sigstart=="") ? 0 : double.Parse(var__main_sigstart, cul))+((var__main_maxsigheight=="") ? 0 : double.Parse(var__main_maxsigheight, cul))))
						,(int)((((var__main_w=="") ? 0 : double.Parse(var__main_w, cul))-(1)))
						,(int)((((var__main_sigstart=="") ? 0 : double.Parse(var__main_sigstart, cul))-((var__main_maxsigheight=="") ? 0 : double.Parse(var__main_maxsigheight, cul))))
						,Color.FromArgb(128,180,255),(false),(false));
				__main_frythms.line(__main_frythms.foreGraphics,(int)((((var__main_w=="") ? 0 : double.Parse(var__main_w, cul))-(2)))
						,(int)((((var__main_sigstart=="") ? 0 : double.Parse(var__main_sigstart, cul))+((var__main_maxsigheight=="") ? 0 : double.Parse(var__main_maxsigheight, cul))))
						,(int)((((var__main_w=="") ? 0 : double.Parse(var__main_w, cul))-(2)))
						,(int)((((var__main_sigstart=="") ? 0 : double.Parse(var__main_sigstart, cul))-((var__main_maxsigheight=="") ? 0 : double.Parse(var__main_maxsigheight, cul))))
						,Color.FromArgb(128,180,255),(false),(false));
				__main_frythms.line(__main_frythms.foreGraphics,0
						,(int)((((var__main_sigstart=="") ? 0 : double.Parse(var__main_sigstart, cul))+((var__main_maxsigheight=="") ? 0 : double.Parse(var__main_maxsigheight, cul))))
						,0
						,(int)((((var__main_sigstart=="") ? 0 : double.Parse(var__main_sigstart, cul))-((var__main_maxsigheight=="") ? 0 : double.Parse(var__main_maxsigheight, cul))))
						,Color.FromArgb(128,180,255),(false),(false));
				__main_frythms.line(__main_frythms.foreGraphics,1
						,(int)((((var__main_sigstart=="") ? 0 : double.Parse(var__main_sigstart, cul))+((var__main_maxsigheight=="") ? 0 : double.Parse(var__main_maxsigheight, cul))))
						,1
						,(int)((((var__main_sigstart=="") ? 0 : double.Parse(var__main_sigstart, cul))-((var__main_maxsigheight=="") ? 0 : double.Parse(var__main_maxsigheight, cul))))
						,Color.FromArgb(128,180,255),(false),(false));
				// The horizontal line at sigstart across sigwidth pixels is the zero axis of the
				// level scale.
				__main_frythms.line(__main_frythms.foreGraphics,0
						,(int)((var__main_sigstart=="") ? 0 : double.Parse(var__main_sigstart, cul))
						,(int)((((var__main_sigwidth=="") ? 0 : double.Parse(var__main_sigwidth, cul))-(1)))
						,(int)((var__main_sigstart=="") ? 0 : double.Parse(var__main_sigstart, cul))
						,Color.FromArgb((-16777216)),(false),(false));
				// The year label is taken from the calendar control, not from var__main_yearg. It
				// is drawn bold at the horizontal middle inside rows 27 to 41, the band where
				// __main_drawheading writes ident on the left.
				var__main_yearstr=("Year: "+__main_calendar1.Value.Year.ToString(cul));
				var__main_col=("-1");
				var__main_tempstr=((((var__main_w=="") ? 0 : double.Parse(var__main_w, cul))/(2)-(3)).ToString(cul));
				__main_flib.SetFontStyle((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main","Frythms"),(true),(false),(false),(false));
				__main_frythms.drawString(__main_frythms.foreGraphics,var__main_yearstr,((var__main_fontsize=="") ? 0 : double.Parse(var__main_fontsize, cul)),(int)((var__main_tempstr=="") ? 0 : double.Parse(var__main_tempstr, cul))
									,27
									,(int)((var__main_w=="") ? 0 : double.Parse(var__main_w, cul))
									,41
									,Color.FromArgb((int)((var__main_col=="") ? 0 : double.Parse(var__main_col, cul))));
				// Bold is switched off again before the month and scale labels, since the style is
				// set on the Frythms control itself.
				__main_flib.SetFontStyle((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main","Frythms"),(false),(false),(false),(false));
				// Month labels are spaced evenly at w/12, with offset j = x/2-2 near each slot's
				// middle. The tick marks are placed by actual day counts, so labels and ticks need
				// not line up exactly.
				var__main_x=((((var__main_w=="") ? 0 : double.Parse(var__main_w, cul))/(12)).ToString(cul));
				var__main_tickx=("0");
				var__main_days=("0");
				var__main_j=((((var__main_x=="") ? 0 : double.Parse(var__main_x, cul))/(2)-(2)).ToString(cul));
				var__main_m=("0");
				for (;((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))<=(11);) {
					var__main_tempstr1=((((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))+(1)).ToString(cul));
					
					// February's 29 days follow the same divisible-by-4 test used for daysinyear,
					// so the twelve lengths sum to daysinyear and December's tick lands at x = w.
					if (var__main_tempstr1=="1" || var__main_tempstr1=="3" || var__main_tempstr1=="5" || var__main_tempstr1=="7" || var__main_tempstr1=="8" || var__main_tempstr1=="10" || var__main_tempstr1=="12") {
						var__main_temp1=("31");						
					}else if (var__main_tempstr1=="4" || var__main_tempstr1=="6" || var__main_tempstr1=="9" || var__main_tempstr1=="11") {
						var__main_temp1=("30");						
					}else if (var__main_tempstr1=="2") {
						if (RCompareEqual((Math.Floor(((var__main_yearg=="") ? 0 : double.Parse(var__main_yearg, cul))/(4))*4).ToString(cul),var__main_yearg)) {
							var__main_temp1=("29");
						}else {
							var__main_temp1=("28");
						}						
					}
					// days accumulates the days up to the end of month m+1.
					var__main_days=((((var__main_days=="") ? 0 : double.Parse(var__main_days, cul))+((var__main_temp1=="") ? 0 : double.Parse(var__main_temp1, cul))).ToString(cul));
					// tickx marks the end of month m+1 as a fraction of the year times w: in a
					// 365-day year with w 1200, January's tick is at 31/365*1200 ≈ 101.9, drawn at
					// 101 after the int cast.
					var__main_tickx=((((var__main_days=="") ? 0 : double.Parse(var__main_days, cul))/((var__main_daysinyear=="") ? 0 : double.Parse(var__main_daysinyear, cul))*((var__main_w=="") ? 0 : double.Parse(var__main_w, cul))).ToString(cul));
					__main_frythms.line(__main_frythms.foreGraphics,(int)((var__main_tickx=="") ? 0 : double.Parse(var__main_tickx, cul))
								,(int)((((var__main_sigstart=="") ? 0 : double.Parse(var__main_sigstart, cul))-(5)))
								,(int)((var__main_tickx=="") ? 0 : double.Parse(var__main_tickx, cul))
								,(int)((((var__main_sigstart=="") ? 0 : double.Parse(var__main_sigstart, cul))+(5)))
								,Color.FromArgb((-16777216)),(false),(false));
					var__main_tempstr2=((((var__main_j=="") ? 0 : double.Parse(var__main_j, cul))+((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))*((var__main_x=="") ? 0 : double.Parse(var__main_x, cul))).ToString(cul));
					// Labels 10 to 12 have two digits and move 5 pixels left, keeping them level
					// with the one-digit labels.
					if (((var__main_tempstr1=="") ? 0 : double.Parse(var__main_tempstr1, cul))>(9)) {
						var__main_tempstr2=((((var__main_tempstr2=="") ? 0 : double.Parse(var__main_tempstr2, cul))-(5)).ToString(cul));
					}
					__main_frythms.drawString(__main_frythms.foreGraphics,var__main_tempstr1,((var__main_fontsize=="") ? 0 : double.Parse(var__main_fontsize, cul)),(int)((var__main_tempstr2=="") ? 0 : double.Parse(var__main_tempstr2, cul))
										,(int)((((var__main_sigstart=="") ? 0 : double.Parse(var__main_sigstart, cul))+(5)))
										,(int)((((var__main_tempstr2=="") ? 0 : double.Parse(var__main_tempstr2, cul))+(20)))
										,(int)((((var__main_sigstart=="") ? 0 : double.Parse(var__main_sigstart, cul))+(19)))
										,Color.FromArgb((-16777216)));
					
					var__main_m=((((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))+(1)).ToString(cul));
				}
				// The black line at x 1 repaints over the colored edge line drawn earlier, giving
				// the left side a dark vertical axis.
				__main_frythms.line(__main_frythms.foreGraphics,1
						,(int)((((var__main_sigstart=="") ? 0 : double.Parse(var__main_sigstart, cul))+((var__main_maxsigheight=="") ? 0 : double.Parse(var__main_maxsigheight, cul))))
						,1
						,(int)((((var__main_sigstart=="") ? 0 : double.Parse(var__main_sigstart, cul))-((var__main_maxsigheight=="") ? 0 : double.Parse(var__main_maxsigheight, cul))))
						,Color.FromArgb((-16777216)),(false),(false));
				// The vertical scale has five ticks half a maxsigheight apart, starting at the
				// top, sigstart-maxsigheight. temp1 starts at 150 and drops by 50 before each use,
				// labelling them 100, 50, 0, -50 and -100. With maxsigheight 80 and sigstart 200
				// the ticks fall at 120, 160, 200, 240 and 280.
				var__main_tempstr1=(Math.Floor(((var__main_maxsigheight=="") ? 0 : double.Parse(var__main_maxsigheight, cul))/(2))).ToString(cul);
				var__main_tempstr2=((((var__main_sigstart=="") ? 0 : double.Parse(var__main_sigstart, cul))-((var__main_maxsigheight=="") ? 0 : double.Parse(var__main_maxsigheight, cul)))).ToString(cul);
				var__main_temp1=("150");
				var__main_m=("0");
				for (;((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))<=(4);) {
					var__main_temp2=((((var__main_tempstr2=="") ? 0 : double.Parse(var__main_tempstr2, cul))+((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))*((var__main_tempstr1=="") ? 0 : double.Parse(var__main_tempstr1, cul))).ToString(cul));
					var__main_temp1=((((var__main_temp1=="") ? 0 : double.Parse(var__main_temp1, cul))-(50)).ToString(cul));
					__main_frythms.line(__main_frythms.foreGraphics,0
								,(int)((var__main_temp2=="") ? 0 : double.Parse(var__main_temp2, cul))
								,5
								,(int)((var__main_temp2=="") ? 0 : double.Parse(var__main_temp2, cul))
								,Color.FromArgb((-16777216)),(false),(false));
					// The label for m 2, the 0 level, is skipped; that height is where the zero
					// axis lies.
					if (((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))<(2)||((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))>(2)) {
						__main_frythms.drawString(__main_frythms.foreGraphics,var__main_temp1,((var__main_fontsize=="") ? 0 : double.Parse(var__main_fontsize, cul)),9
										,(int)((((var__main_temp2=="") ? 0 : double.Parse(var__main_temp2, cul))-(7)))
										,39
										,(int)((((var__main_temp2=="") ? 0 : double.Parse(var__main_temp2, cul))+(7)))
										,Color.FromArgb((-16777216)));
					}
					
					var__main_m=((((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))+(1)).ToString(cul));
				}
			return "";
		}
		catch (Exception e)
		{
			ShowError(e,"_main_calcyearbior");
			return "";
		}
	}
	/// <summary>
	/// Draws the 242 points in var__main_arx and var__main_ary as one polygon whose ARGB color is
	/// fixed per period: 23, 28, 33 and 38 each map to their own value. __main_calcyearbior fills
	/// all 242 entries before each call.
	/// </summary>
	private string __main_drawarrays(string var__main_bperiod) 
	{
		try
		{
		string var__main_color="";
		System.Windows.Forms.Cursor.Current = (false)?System.Windows.Forms.Cursors.WaitCursor:System.Windows.Forms.Cursors.Default;
		if (var__main_bperiod==("23")) {
			var__main_color=((Color.FromArgb(255,235,0).ToArgb()).ToString(cul));
		}else if (var__main_bperiod==("28")) {
			var__main_color=("-16776961");
		}else if (var__main_bperiod==("33")) {
			var__main_color=("-16743936");
		}else if (var__main_bperiod==("38")) {
			var__main_color=((Color.FromArgb(255,0,255).ToArgb()).ToString(cul));
		}
		__main_frythms.polygon(__main_frythms.foreGraphics,var__main_arx,0,var__main_ary,0,242,Color.FromArgb((int)((var__main_color=="") ? 0 : double.Parse(var__main_color, cul)))
							,(false));
			return "";
		}
		catch (Exception e)
		{
			ShowError(e,"_main_drawarrays");
			return "";
		}
	}
	/// <summary>
	/// Converts a calendar instant into the three values the cycle functions take. counter is the
	/// date's distance from tickb in days, addday is the hour and minute as a fraction of a day,
	/// and delday is tickdel in days. Only year, month and day reach __main_mydateadd, so the time
	/// of day goes into addday alone: 18:30 gives addday 18.5/24 ≈ 0.771. tickb and tickdel are
	/// tick counts as strings.
	/// </summary>
	private string __main_calcday(ref string var__main_counter,ref string var__main_addday,ref string var__main_delday,string var__main_yeart,string var__main_montht,string var__main_dayt,string var__main_hourt,string var__main_minutet,string var__main_tickb,string var__main_tickdel) 
	{
		try
		{
			var var__main_mydate="";
			var var__main_delta="";
			var var__main_tempstr=("");
			var__main_mydate=(__main_mydateadd("0",var__main_yeart,var__main_montht,var__main_dayt));
			var__main_delta=((((var__main_mydate=="") ? 0 : double.Parse(var__main_mydate, cul))-((var__main_tickb=="") ? 0 : double.Parse(var__main_tickb, cul))).ToString(cul));
			var__main_counter=((((var__main_delta=="") ? 0 : double.Parse(var__main_delta, cul))/TimeSpan.TicksPerDay).ToString(cul));
			var__main_delday=((((var__main_tickdel=="") ? 0 : double.Parse(var__main_tickdel, cul))/TimeSpan.TicksPerDay).ToString(cul));
			// Adding the hours and minutes to DateTime tick 0 yields their combined length in
			// ticks, which the next line divides by TicksPerDay.
			var__main_tempstr=(new DateTime(0).AddHours(((var__main_hourt=="") ? 0 : double.Parse(var__main_hourt, cul))).AddMinutes(((var__main_minutet=="") ? 0 : double.Parse(var__main_minutet, cul))).AddSeconds(0).Ticks.ToString(cul));
			var__main_addday=((((var__main_tempstr=="") ? 0 : double.Parse(var__main_tempstr, cul))/TimeSpan.TicksPerDay).ToString(cul));
		return "";
		}
		catch (Exception e)
		{
			ShowError(e,"_main_calcday");
			return "";
		}
	}
	/// <summary>
	/// Computes the four infradian cycles with periods 23, 28, 33 and 38 for one instant and
	/// returns them by reference. __main_calcinfradian takes counter, delday and addday for each.
	/// The circadian and ultradian values depend only on addday and are scaled by 100 before any
	/// blending.
	/// </summary>
	private string __main_calcbior(ref string var__main_physical,ref string var__main_emotional,ref string var__main_intellectual,ref string var__main_intuitional,string var__main_counter,string var__main_addday,string var__main_delday) 
	{
		try
		{
			string var__main_temp_circadian="";
			string var__main_temp_ultradian="";
			var__main_temp_circadian=(__main_calccircadian(var__main_addday));
			var__main_temp_ultradian=(__main_calcultradian(var__main_addday));
			var__main_temp_circadian=((((var__main_temp_circadian=="") ? 0 : double.Parse(var__main_temp_circadian, cul))*(100)).ToString(cul));
			var__main_temp_ultradian=((((var__main_temp_ultradian=="") ? 0 : double.Parse(var__main_temp_ultradian, cul))*(100)).ToString(cul));
			__main_calcinfradian(ref var__main_physical,var__main_counter,("23"),var__main_delday,var__main_addday);
			__main_calcinfradian(ref var__main_emotional,var__main_counter,("28"),var__main_delday,var__main_addday);
			__main_calcinfradian(ref var__main_intellectual,var__main_counter,("33"),var__main_delday,var__main_addday);
			__main_calcinfradian(ref var__main_intuitional,var__main_counter,("38"),var__main_delday,var__main_addday);
			// When var__main_extbol is "true", each cycle becomes a weighted mix: 18/21 of itself,
			// 2/21 of the circadian and 1/21 of the ultradian value. The weights sum to 1, so
			// physical 70 with both daily terms at 0 becomes 60.
			if (LCompareEqual(var__main_extbol,("true"))) {
				
					var__main_physical=((0.8571428571428571*((var__main_physical=="") ? 0 : double.Parse(var__main_physical, cul))+0.09523809523809523*((var__main_temp_circadian=="") ? 0 : double.Parse(var__main_temp_circadian, cul))+0.047619047619047616*((var__main_temp_ultradian=="") ? 0 : double.Parse(var__main_temp_ultradian, cul))).ToString(cul));
					var__main_emotional=((0.8571428571428571*((var__main_emotional=="") ? 0 : double.Parse(var__main_emotional, cul))+0.09523809523809523*((var__main_temp_circadian=="") ? 0 : double.Parse(var__main_temp_circadian, cul))+0.047619047619047616*((var__main_temp_ultradian=="") ? 0 : double.Parse(var__main_temp_ultradian, cul))).ToString(cul));
					var__main_intellectual=((0.8571428571428571*((var__main_intellectual=="") ? 0 : double.Parse(var__main_intellectual, cul))+0.09523809523809523*((var__main_temp_circadian=="") ? 0 : double.Parse(var__main_temp_circadian, cul))+0.047619047619047616*((var__main_temp_ultradian=="") ? 0 : double.Parse(var__main_temp_ultradian, cul))).ToString(cul));
					var__main_intuitional=((0.8571428571428571*((var__main_intuitional=="") ? 0 : double.Parse(var__main_intuitional, cul))+0.09523809523809523*((var__main_temp_circadian=="") ? 0 : double.Parse(var__main_temp_circadian, cul))+0.047619047619047616*((var__main_temp_ultradian=="") ? 0 : double.Parse(var__main_temp_ultradian, cul))).ToString(cul));
			
			}
			return "";
		}
		catch (Exception e)
		{
			ShowError(e,"_main_calcbior");
			return "";
		}
	}
	/// <summary>
	/// Single-cycle form of __main_calcbior: the same steps for the period in bperiod, writing its
	/// value into onebior. __main_calcyearbior calls it for each of its 240 samples.
	/// </summary>
	private string __main_calconebior(ref string var__main_onebior,string var__main_bperiod,string var__main_counter,string var__main_addday,string var__main_delday) 
	{
		try
		{
			string var__main_temp_circadian="";
			string var__main_temp_ultradian="";
			var__main_temp_circadian=(__main_calccircadian(var__main_addday));
			var__main_temp_ultradian=(__main_calcultradian(var__main_addday));
			
			var__main_temp_circadian=((((var__main_temp_circadian=="") ? 0 : double.Parse(var__main_temp_circadian, cul))*(100)).ToString(cul));
			var__main_temp_ultradian=((((var__main_temp_ultradian=="") ? 0 : double.Parse(var__main_temp_ultradian, cul))*(100)).ToString(cul));
			
			__main_calcinfradian(ref var__main_onebior,var__main_counter,var__main_bperiod,var__main_delday,var__main_addday);
			
			// The blend repeats __main_calcbior's weights; a change to one has to be made to both
			// to keep the year chart matching the four-cycle values.
			if (LCompareEqual(var__main_extbol,("true"))) {
				
					var__main_onebior=((0.8571428571428571*((var__main_onebior=="") ? 0 : double.Parse(var__main_onebior, cul))+0.09523809523809523*((var__main_temp_circadian=="") ? 0 : double.Parse(var__main_temp_circadian, cul))+0.047619047619047616*((var__main_temp_ultradian=="") ? 0 : double.Parse(var__main_temp_ultradian, cul))).ToString(cul));
			
			}
			return "";
		}
		catch (Exception e)
		{
			ShowError(e,"_main_calconebior");
			return "";
		}
	}
	/// <summary>
	/// Paints the Frythms header. It sets the shared transparent color and brush to the background
	/// color and shows the foreground layer. It then draws a dark band over rows 0 to 27, a red
	/// band over rows 28 to 41, and the texts name, dob, res, pob and ident in bold, in three rows
	/// with a left and a centered column.
	/// </summary>
	private string __main_drawheading() 
	{
		try
		{
			string var__main_backcolor="";
			Color var__main_mycolor=(Color.FromArgb(1));
			string var__main_w="";
			string var__main_h="";
			string var__main_m="";
			string var__main_tempstr="";
			string var__main_col="";
			var__main_backcolor=((Color.FromArgb(128,180,255).ToArgb()).ToString(cul));
			var__main_mycolor=(Color.FromArgb((int)((var__main_backcolor=="") ? 0 : double.Parse(var__main_backcolor, cul))));
			// transColor and foreBrush are shared fields; both take the background color here, and
			// the first line call below draws with transColor.
			transColor=(var__main_mycolor);
			foreBrush.Color=var__main_mycolor;
			__main_frythms.ForeLayer=((true));
			__main_frythms.show();
			var__main_w=((double.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString(cul), cul)/fixX).ToString(cul));
			// h leaves 52 layout units, scaled by scaleY, of the screen height out of the area
			// covered.
			var__main_h=(((double.Parse(System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height.ToString(cul), cul)-(52.0*scaleY))).ToString(cul));
			// This call passes true for both flags that the band lines leave false, and spans from
			// the top left to (w, h) in transColor.
			__main_frythms.line(__main_frythms.foreGraphics,0
						,0
						,(int)((var__main_w=="") ? 0 : double.Parse(var__main_w, cul))
						,(int)((var__main_h=="") ? 0 : double.Parse(var__main_h, cul))
						,transColor,(true),(true));
			var__main_m=("0");
			// Each band is built from one-pixel horizontal lines, one per row: 28 rows (0 to 27)
			// dark, then 14 rows (28 to 41) red.
			for (;((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))<=(27);) {
				__main_frythms.line(__main_frythms.foreGraphics,0
							,(int)((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))
							,(int)((var__main_w=="") ? 0 : double.Parse(var__main_w, cul))
							,(int)((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))
							,Color.FromArgb(10,32,96),(false),(false));
				
				var__main_m=((((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))+(1)).ToString(cul));
			}
			var__main_m=(28).ToString(cul);
			for (;((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))<=(41);) {
				__main_frythms.line(__main_frythms.foreGraphics,0
							,(int)((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))
							,(int)((var__main_w=="") ? 0 : double.Parse(var__main_w, cul))
							,(int)((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))
							,Color.FromArgb(255,0,0),(false),(false));
				
				var__main_m=((((var__main_m=="") ? 0 : double.Parse(var__main_m, cul))+(1)).ToString(cul));
			}
			// tempstr is the x position of the centered column, w/2-3, while the left column
			// starts at x 1. The text rows are 0 to 13, 13 to 26 and 27 to 41, each given as start
			// and end coordinates.
			var__main_tempstr=((((var__main_w=="") ? 0 : double.Parse(var__main_w, cul))/(2)-(3)).ToString(cul));
			
			var__main_col=(((-1)).ToString(cul));
			__main_flib.SetFontStyle((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main","Frythms"),(true),(false),(false),(false));
			
			__main_frythms.drawString(__main_frythms.foreGraphics,var__main_name,((var__main_fontsize=="") ? 0 : double.Parse(var__main_fontsize, cul)),1
									,0
									,(int)((var__main_w=="") ? 0 : double.Parse(var__main_w, cul))
									,13
									,Color.FromArgb((int)((var__main_col=="") ? 0 : double.Parse(var__main_col, cul))));
				
			__main_frythms.drawString(__main_frythms.foreGraphics,var__main_dob,((var__main_fontsize=="") ? 0 : double.Parse(var__main_fontsize, cul)),(int)((var__main_tempstr=="") ? 0 : double.Parse(var__main_tempstr, cul))
									,0
									,(int)((var__main_w=="") ? 0 : double.Parse(var__main_w, cul))
									,13
									,Color.FromArgb((int)((var__main_col=="") ? 0 : double.Parse(var__main_col, cul))));
				
			__main_frythms.drawString(__main_frythms.foreGraphics,var__main_res,((var__main_fontsize=="") ? 0 : double.Parse(var__main_fontsize, cul)),1
									,13
									,(int)((var__main_w=="") ? 0 : double.Parse(var__main_w, cul))
									,26
									,Color.FromArgb((int)((var__main_col=="") ? 0 : double.Parse(var__main_col, cul))));
				
			__main_frythms.drawString(__main_frythms.foreGraphics,var__main_pob,((var__main_fontsize=="") ? 0 : double.Parse(var__main_fontsize, cul)),(int)((var__main_tempstr=="") ? 0 : double.Parse(var__main_tempstr, cul))
									,13
									,(int)((var__main_w=="") ? 0 : double.Parse(var__main_w, cul))
									,26
									,Color.FromArgb((int)((var__main_col=="") ? 0 : double.Parse(var__main_col, cul))));
				
			__main_frythms.drawString(__main_frythms.foreGraphics,var__main_ident,((var__main_fontsize=="") ? 0 : double.Parse(var__main_fontsize, cul)),1
									,27
									,(int)((var__main_w=="") ? 0 : double.Parse(var__main_w, cul))
									,41
									,Color.FromArgb((int)((var__main_col=="") ? 0 : double.Parse(var__main_col, cul))));
				
			__main_flib.SetFontStyle((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main","Frythms"),(false),(false),(false),(false));
			return "";
		}
		catch (Exception e)
		{
			ShowError(e,"_main_drawheading");
			return "";
		}
	}
	/// <summary>
	/// Shows the foreground layer of the initial form; it draws nothing itself.
	/// </summary>
	private string __main_drawheadingsettings() 
	{
		try
		{
			__main_finitial.ForeLayer=((true));
			__main_finitial.show();
		return "";
		}
		catch (Exception e)
		{
			ShowError(e,"_main_drawheadingsettings");
			return "";
		}
	}
}
}
