/*
 * Draws one week of a computed curve, with frame lines, a date-range caption, weekday letters and
 * a left-hand scale, onto the foreGraphics surface of __main_frythms. __main_calcweekbior finds
 * the Sunday of the week selected in __main_calendar1 and samples that week at 240 evenly spaced
 * moments. For each sample it calls __main_calcday and then __main_calconebior to get a level, and
 * turns that level into a point in the arx and ary arrays. The arrays are drawn by
 * __main_drawarrays three times with small vertical shifts before the axes and labels go on top.
 * All numbers travel as strings parsed with cul, and an empty string counts as zero throughout.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Dbasic;
using Dbasic.FunctionTypes;

namespace Dbasic
{
   public partial class b4p
   {
       /// <summary>
       /// Every argument is a numeric string. sigwidth is the curve's horizontal extent in pixels,
       /// and maxsigheight is the pixel height that a level of 100 maps to. sigstart is the
       /// baseline row, and bperiod is only passed on to __main_calconebior and __main_drawarrays.
       /// The method always returns an empty string.
       /// </summary>
       private string __main_calcweekbior(string var__main_bperiod, string var__main_tickdel, string var__main_tickb, string var__main_sigwidth, string var__main_maxsigheight, string var__main_topoffset, string var__main_sigstart) {
       string var__main_level = "";
       string var__main_width = "";
       string var__main_dow = "";
       string var__main_delday = "";
       string var__main_counter = "";
       string var__main_addday = "";
       string var__main_date = "";
       string var__main_enddate = "";
       string var__main_x = "";
       string var__main_date2 = "";
       string var__main_datestr = "";
       string var__main_xpos = "";
       string var__main_xstart = "";
       string var__main_ypos = "";
       string var__main_sig = "";
       string var__main_color = "";
       string var__main_weekday = "";
       string var__main_weekstep = "";
       string var__main_i = "";
       try {
       // level starts at 0 and is not reset inside the loop; it is passed by reference from one
       // __main_calconebior call to the next.
       var__main_level = "0";
       // width is the primary screen width divided by fixX. It places the right-hand frame lines,
       // the caption and the day ticks, while sigwidth alone sets the curve's x range.
       var__main_width = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / fixX).ToString(cul);
       // Enum names for DayOfWeek are English regardless of cul, so the comparisons below see
       // "Sunday" to "Saturday".
       var__main_dow = __main_calendar1.Value.DayOfWeek.ToString(cul);
       // This first call fills counter, addday and delday by reference for the selected date at
       // hour and minute zero, before the sampling loop repeats the call for each point.
       this.__main_calcday(ref var__main_counter, ref var__main_addday, ref var__main_delday, var__main_yearg, var__main_monthg, var__main_dayg, "0", "0", var__main_tickb, var__main_tickdel);
       // Maps the day name to 0 for Sunday up to 6 for Saturday. An unmatched non-empty name exits
       // with weekday still empty, which later counts as 0. An empty name is replaced by "0",
       // fails again and exits the same way.
       for (bool __key_selected = false; !(__key_selected);) {
        if ((var__main_dow == "Sunday")) {
         var__main_weekday = "0";
         __key_selected = true;
        } else if ((var__main_dow == "Monday")) {
         var__main_weekday = "1";
         __key_selected = true;
        } else if ((var__main_dow == "Tuesday")) {
         var__main_weekday = "2";
         __key_selected = true;
        } else if ((var__main_dow == "Wednesday")) {
         var__main_weekday = "3";
         __key_selected = true;
        } else if ((var__main_dow == "Thursday")) {
         var__main_weekday = "4";
         __key_selected = true;
        } else if ((var__main_dow == "Friday")) {
         var__main_weekday = "5";
         __key_selected = true;
        } else if ((var__main_dow == "Saturday")) {
         var__main_weekday = "6";
         __key_selected = true;
        }
        if (!(__key_selected) && !((var__main_dow == ""))) {
         break;
        }
        if (!(__key_selected)) {
         var__main_dow = "0";
        }
       }
       var__main_date = this.__main_mydateadd("0", var__main_yearg, var__main_monthg, var__main_dayg);
       // The date string is read as DateTime ticks, and the code steps back weekday whole days of
       // 10,000,000 × 86,400 = 8.64E+11 ticks each. x therefore lands on the week's Sunday at the
       // same time of day; a Wednesday (3) moves back 2.592E+12 ticks.
       var__main_x = Convert.ToString(((((var__main_date == "")) ? (0) : (Convert.ToDouble(var__main_date, cul))) - ((((var__main_weekday == "")) ? (0) : (Convert.ToDouble(var__main_weekday, cul))) * 10000000 * 60 * 60 * 24)), cul);
       // 2.52E+10 ticks is 2,520 seconds, or 42 minutes. 240 steps of 42 minutes make 10,080
       // minutes, exactly seven days.
       var__main_weekstep = Convert.ToString((2.52E+10), cul);
       // Keeps the week start and the tick step in class fields, so they stay available after this
       // method returns.
       var__main_touchstart = var__main_x;
       var__main_touchstep = var__main_weekstep;
       var__main_i = "0";
       // The loop runs 240 times, for i from 0 to 239. Its step is fixed at 1 because it is
       // computed as i+1 while i is still "0". The string i is advanced separately at the end of
       // the body so both counters stay equal.
       for (double __double_start = ((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul)))), __double_end = ((239)), __double_step = (((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))) + 1)); (((((__double_start <= __double_end)) ? (0) : (1)) == 1) ? false : true); __double_start += __double_step) {
        // Sample i falls at x plus i × 42 minutes. Its year, month, day, hour and minute go to
        // __main_calcday, whose by-reference outputs feed __main_calconebior, which updates level
        // in place.
        var__main_date = Convert.ToString((((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))) * (((var__main_weekstep == "")) ? (0) : (Convert.ToDouble(var__main_weekstep, cul)))) + (((var__main_x == "")) ? (0) : (Convert.ToDouble(var__main_x, cul)))), cul);
        this.__main_calcday(ref var__main_counter, ref var__main_addday, ref var__main_delday, new System.DateTime((long)(((var__main_date == "")) ? (0) : (Convert.ToDouble(var__main_date, cul)))).Year.ToString(cul), new System.DateTime((long)(((var__main_date == "")) ? (0) : (Convert.ToDouble(var__main_date, cul)))).Month.ToString(cul), new System.DateTime((long)(((var__main_date == "")) ? (0) : (Convert.ToDouble(var__main_date, cul)))).Day.ToString(cul), new System.DateTime((long)(((var__main_date == "")) ? (0) : (Convert.ToDouble(var__main_date, cul)))).Hour.ToString(cul), new System.DateTime((long)(((var__main_date == "")) ? (0) : (Convert.ToDouble(var__main_date, cul)))).Minute.ToString(cul), var__main_tickb, var__main_tickdel);
        this.__main_calconebior(ref var__main_level, var__main_bperiod, var__main_counter, var__main_addday, var__main_delday);
        // Spreads the 240 samples over 0..sigwidth-1, floored to whole pixels. With sigwidth 481,
        // i=120 gives floor(120/240×480) = 240 and i=239 gives 478.
        var__main_arx[System.Convert.ToInt32((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))))] = System.Math.Floor(((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))) / (240) * ((((var__main_sigwidth == "")) ? (0) : (Convert.ToDouble(var__main_sigwidth, cul))) - 1)));
        // sig is level taken as a percentage of maxsigheight, floored. The next line negates it so
        // that larger levels sit higher on screen. Example: level 50, maxsigheight 40 and
        // topoffset 10 give sig 20 and ary -20+40+10 = 30.
        var__main_sig = Convert.ToString(System.Math.Floor(((((var__main_level == "")) ? (0) : (Convert.ToDouble(var__main_level, cul))) * (((var__main_maxsigheight == "")) ? (0) : (Convert.ToDouble(var__main_maxsigheight, cul))) / (100))), cul);
        var__main_ary[System.Convert.ToInt32((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))))] = (((((var__main_sig == "")) ? (0) : (Convert.ToDouble(var__main_sig, cul))) * (-1)) + (((var__main_maxsigheight == "")) ? (0) : (Convert.ToDouble(var__main_maxsigheight, cul))) + (((var__main_topoffset == "")) ? (0) : (Convert.ToDouble(var__main_topoffset, cul))));
        var__main_i = ((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))) + 1).ToString(cul);
       }
       // Indices 240 and 241 add two points on the sigstart row, first at the right edge width-1
       // and then at x=1. The sequence therefore runs from the last sample back along that row to
       // the left side. arx and ary need at least 242 entries.
       var__main_arx[240] = ((((var__main_width == "")) ? (0) : (Convert.ToDouble(var__main_width, cul))) - 1);
       var__main_ary[240] = (((var__main_sigstart == "")) ? (0) : (Convert.ToDouble(var__main_sigstart, cul)));
       var__main_arx[241] = (1);
       var__main_ary[241] = (((var__main_sigstart == "")) ? (0) : (Convert.ToDouble(var__main_sigstart, cul)));
       // The curve is drawn three times: as computed, shifted down one pixel, then one pixel above
       // the original. This thickens it to three pixels.
       this.__main_drawarrays(var__main_bperiod);
       var__main_i = "0";
       for (double __double_start = ((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul)))), __double_end = ((239)), __double_step = (((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))) + 1)); (((((__double_start <= __double_end)) ? (0) : (1)) == 1) ? false : true); __double_start += __double_step) {
        // Only indices 0 to 239 move, so the two closing points stay on the sigstart row.
        var__main_ary[System.Convert.ToInt32((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))))] = ((var__main_ary[System.Convert.ToInt32((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))))]) + 1);
        var__main_i = ((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))) + 1).ToString(cul);
       }
       this.__main_drawarrays(var__main_bperiod);
       var__main_i = "0";
       for (double __double_start = ((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul)))), __double_end = ((239)), __double_step = (((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))) + 1)); (((((__double_start <= __double_end)) ? (0) : (1)) == 1) ? false : true); __double_start += __double_step) {
        // Subtracting 2 undoes the earlier +1 and moves one pixel further up.
        var__main_ary[System.Convert.ToInt32((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))))] = ((var__main_ary[System.Convert.ToInt32((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))))]) - 2);
        var__main_i = ((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))) + 1).ToString(cul);
       }
       this.__main_drawarrays(var__main_bperiod);
       // Four light blue vertical lines, at x = width-1, width-2, 0 and 1, span from
       // sigstart+maxsigheight to sigstart-maxsigheight to frame the plot.
       __main_frythms.line(__main_frythms.foreGraphics, (int)((((var__main_width == "")) ? (0) : (Convert.ToDouble(var__main_width, cul))) - 1), (int)((((var__main_sigstart == "")) ? (0) : (Convert.ToDouble(var__main_sigstart, cul))) + (((var__main_maxsigheight == "")) ? (0) : (Convert.ToDouble(var__main_maxsigheight, cul)))), (int)((((var__main_width == "")) ? (0) : (Convert.ToDouble(var__main_width, cul))) - 1), (int)((((var__main_sigstart == "")) ? (0) : (Convert.ToDouble(var__main_sigstart, cul))) - (((var__main_maxsigheight == "")) ? (0) : (Convert.ToDouble(var__main_maxsigheight, cul)))), System.Drawing.Color.FromArgb(128, 180, 255), false, false);
       __main_frythms.line(__main_frythms.foreGraphics, (int)((((var__main_width == "")) ? (0) : (Convert.ToDouble(var__main_width, cul))) - 2), (int)((((var__main_sigstart == "")) ? (0) : (Convert.ToDouble(var__main_sigstart, cul))) + (((var__main_maxsigheight == "")) ? (0) : (Convert.ToDouble(var__main_maxsigheight, cul)))), (int)((((var__main_width == "")) ? (0) : (Convert.ToDouble(var__main_width, cul))) - 2), (int)((((var__main_sigstart == "")) ? (0) : (Convert.ToDouble(var__main_sigstart, cul))) - (((var__main_maxsigheight == "")) ? (0) : (Convert.ToDouble(var__main_maxsigheight, cul)))), System.Drawing.Color.FromArgb(128, 180, 255), false, false);
       __main_frythms.line(__main_frythms.foreGraphics, (0), (int)((((var__main_sigstart == "")) ? (0) : (Convert.ToDouble(var__main_sigstart, cul))) + (((var__main_maxsigheight == "")) ? (0) : (Convert.ToDouble(var__main_maxsigheight, cul)))), (0), (int)((((var__main_sigstart == "")) ? (0) : (Convert.ToDouble(var__main_sigstart, cul))) - (((var__main_maxsigheight == "")) ? (0) : (Convert.ToDouble(var__main_maxsigheight, cul)))), System.Drawing.Color.FromArgb(128, 180, 255), false, false);
       __main_frythms.line(__main_frythms.foreGraphics, (1), (int)((((var__main_sigstart == "")) ? (0) : (Convert.ToDouble(var__main_sigstart, cul))) + (((var__main_maxsigheight == "")) ? (0) : (Convert.ToDouble(var__main_maxsigheight, cul)))), (1), (int)((((var__main_sigstart == "")) ? (0) : (Convert.ToDouble(var__main_sigstart, cul))) - (((var__main_maxsigheight == "")) ? (0) : (Convert.ToDouble(var__main_maxsigheight, cul)))), System.Drawing.Color.FromArgb(128, 180, 255), false, false);
       // Colour -16777216 is 0xFF000000, opaque black. This draws the baseline at y = sigstart
       // from x 0 to sigwidth-1.
       __main_frythms.line(__main_frythms.foreGraphics, (0), (int)(((var__main_sigstart == "")) ? (0) : (Convert.ToDouble(var__main_sigstart, cul))), (int)((((var__main_sigwidth == "")) ? (0) : (Convert.ToDouble(var__main_sigwidth, cul))) - 1), (int)(((var__main_sigstart == "")) ? (0) : (Convert.ToDouble(var__main_sigstart, cul))), System.Drawing.Color.FromArgb(-16777216), false, false);
       var__main_date = new System.DateTime((long)(((var__main_x == "")) ? (0) : (Convert.ToDouble(var__main_x, cul)))).ToString(dateFormat, cul);
       // 5.184E+12 ticks is 518,400 seconds, six days. The caption therefore runs from the Sunday
       // in x to the following Saturday, both formatted with dateFormat and joined by a hyphen.
       var__main_date2 = Convert.ToString(((((var__main_x == "")) ? (0) : (Convert.ToDouble(var__main_x, cul))) + (5.184E+12)), cul);
       var__main_enddate = (new System.DateTime((long)(((var__main_date2 == "")) ? (0) : (Convert.ToDouble(var__main_date2, cul)))).ToString(dateFormat, cul));
       var__main_datestr = ((((var__main_date) + (("-")))) + (var__main_enddate));
       // The caption starts 25 pixels left of the screen-width midpoint, in a box from y 27 to 41.
       // Colour -1 is 0xFFFFFFFF, opaque white.
       var__main_xpos = (((((var__main_width == "")) ? (0) : (Convert.ToDouble(var__main_width, cul))) / (2)) - (25)).ToString(cul);
       var__main_color = Convert.ToString((-1), cul);
       // fontsize is a class field; it is set here and reused for every later label.
       var__main_fontsize = Convert.ToString((9), cul);
       __main_frythms.drawString(__main_frythms.foreGraphics, var__main_datestr, (((var__main_fontsize == "")) ? (0) : (Convert.ToDouble(var__main_fontsize, cul))), (int)(((var__main_xpos == "")) ? (0) : (Convert.ToDouble(var__main_xpos, cul))), (27), (int)(((var__main_width == "")) ? (0) : (Convert.ToDouble(var__main_width, cul))), (41), System.Drawing.Color.FromArgb((int)(((var__main_color == "")) ? (0) : (Convert.ToDouble(var__main_color, cul)))));
       // weekstep is reused as whole pixels per day, width/7 floored, and xstart puts each letter
       // two pixels left of its day's midpoint. With width 700 the step is 100 and xstart is 48.
       // Ticks fall at x 0, 100, …, 600 and letters at 48, 148, …, 648.
       var__main_weekstep = System.Math.Floor(((((var__main_width == "")) ? (0) : (Convert.ToDouble(var__main_width, cul))) / (7))).ToString(cul);
       var__main_x = "0";
       var__main_xstart = (((((var__main_weekstep == "")) ? (0) : (Convert.ToDouble(var__main_weekstep, cul))) / (2)) - (2)).ToString(cul);
       var__main_i = "0";
       // Seven passes, for i from 0 to 6. Each draws a black tick ten pixels tall across the
       // baseline and a weekday letter just below it.
       for (double __double_start = ((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul)))), __double_end = ((6)), __double_step = (((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))) + 1)); (((((__double_start <= __double_end)) ? (0) : (1)) == 1) ? false : true); __double_start += __double_step) {
        var__main_x = ((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))) * (((var__main_weekstep == "")) ? (0) : (Convert.ToDouble(var__main_weekstep, cul)))).ToString(cul);
        __main_frythms.line(__main_frythms.foreGraphics, (int)(((var__main_x == "")) ? (0) : (Convert.ToDouble(var__main_x, cul))), (int)((((var__main_sigstart == "")) ? (0) : (Convert.ToDouble(var__main_sigstart, cul))) - (5)), (int)(((var__main_x == "")) ? (0) : (Convert.ToDouble(var__main_x, cul))), (int)((((var__main_sigstart == "")) ? (0) : (Convert.ToDouble(var__main_sigstart, cul))) + (5)), System.Drawing.Color.FromArgb(-16777216), false, false);
        var__main_xpos = ((((var__main_xstart == "")) ? (0) : (Convert.ToDouble(var__main_xstart, cul))) + ((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))) * (((var__main_weekstep == "")) ? (0) : (Convert.ToDouble(var__main_weekstep, cul))))).ToString(cul);
        bool __key_selected = false;
        // Picks the letter for day i, starting at Sunday to match the week start. i holds strings
        // such as "3" produced from the double counter. An empty key becomes "0" on the next pass
        // and gives "S". Any other unmatched key exits with weekday unchanged.
        for (string __key = var__main_i; __key_selected == false; __key = "0") {
        if (__key=="0") {
         var__main_weekday = "S";
         __key_selected = true;
        } else if (__key=="1") {
         var__main_weekday = "M";
         __key_selected = true;
        } else if (__key=="2") {
         var__main_weekday = "T";
         __key_selected = true;
        } else if (__key=="3") {
         var__main_weekday = "W";
         __key_selected = true;
        } else if (__key=="4") {
         var__main_weekday = "T";
         __key_selected = true;
        } else if (__key=="5") {
         var__main_weekday = "F";
         __key_selected = true;
        } else if (__key=="6") {
         var__main_weekday = "S";
         __key_selected = true;
        }
        if (!(__key_selected) && !((__key == ""))) {
         break;
        }
       };
        __main_frythms.drawString(__main_frythms.foreGraphics, var__main_weekday, (((var__main_fontsize == "")) ? (0) : (Convert.ToDouble(var__main_fontsize, cul))), (int)(((var__main_xpos == "")) ? (0) : (Convert.ToDouble(var__main_xpos, cul))), (int)((((var__main_sigstart == "")) ? (0) : (Convert.ToDouble(var__main_sigstart, cul))) + (5)), (int)((((var__main_xpos == "")) ? (0) : (Convert.ToDouble(var__main_xpos, cul))) + (12)), (int)((((var__main_sigstart == "")) ? (0) : (Convert.ToDouble(var__main_sigstart, cul))) + (19)), System.Drawing.Color.FromArgb(-16777216));
        var__main_i = ((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))) + 1).ToString(cul);
       }
       // Redraws the x=1 frame line in black over the light blue line drawn earlier at the same
       // place.
       __main_frythms.line(__main_frythms.foreGraphics, (1), (int)((((var__main_sigstart == "")) ? (0) : (Convert.ToDouble(var__main_sigstart, cul))) + (((var__main_maxsigheight == "")) ? (0) : (Convert.ToDouble(var__main_maxsigheight, cul)))), (1), (int)((((var__main_sigstart == "")) ? (0) : (Convert.ToDouble(var__main_sigstart, cul))) - (((var__main_maxsigheight == "")) ? (0) : (Convert.ToDouble(var__main_maxsigheight, cul)))), System.Drawing.Color.FromArgb(-16777216), false, false);
       // Five scale marks are spaced floor(maxsigheight/2) apart, going down from
       // sigstart-maxsigheight. With sigstart 100 and maxsigheight 40 the marks fall at y 60, 80,
       // 100, 120 and 140. An odd height floors the step, so maxsigheight 41 ends at y 139 rather
       // than 141.
       var__main_weekstep = System.Math.Floor(((((var__main_maxsigheight == "")) ? (0) : (Convert.ToDouble(var__main_maxsigheight, cul))) / (2))).ToString(cul);
       var__main_ypos = ((((var__main_sigstart == "")) ? (0) : (Convert.ToDouble(var__main_sigstart, cul))) - (((var__main_maxsigheight == "")) ? (0) : (Convert.ToDouble(var__main_maxsigheight, cul)))).ToString(cul);
       // color is reused as label text, not as a colour. It drops by 50 before each mark, so the
       // labels read 100, 50, 0, -50, -100.
       var__main_color = Convert.ToString((150), cul);
       var__main_i = "0";
       for (double __double_start = ((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul)))), __double_end = ((4)), __double_step = (((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))) + 1)); (((((__double_start <= __double_end)) ? (0) : (1)) == 1) ? false : true); __double_start += __double_step) {
        var__main_x = ((((var__main_ypos == "")) ? (0) : (Convert.ToDouble(var__main_ypos, cul))) + ((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))) * (((var__main_weekstep == "")) ? (0) : (Convert.ToDouble(var__main_weekstep, cul))))).ToString(cul);
        var__main_color = Convert.ToString(((((var__main_color == "")) ? (0) : (Convert.ToDouble(var__main_color, cul))) - (50)), cul);
        __main_frythms.line(__main_frythms.foreGraphics, (0), (int)(((var__main_x == "")) ? (0) : (Convert.ToDouble(var__main_x, cul))), (5), (int)(((var__main_x == "")) ? (0) : (Convert.ToDouble(var__main_x, cul))), System.Drawing.Color.FromArgb(-16777216), false, false);
        // Skips the label at i = 2, the mark on the baseline row whose value is 0. Other labels
        // sit in a box from x 9 to 39, centred on their mark with seven pixels above and below.
        if (((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))) < (2)) || ((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))) > (2))) {
         __main_frythms.drawString(__main_frythms.foreGraphics, var__main_color, (((var__main_fontsize == "")) ? (0) : (Convert.ToDouble(var__main_fontsize, cul))), (9), (int)((((var__main_x == "")) ? (0) : (Convert.ToDouble(var__main_x, cul))) - (7)), (39), (int)((((var__main_x == "")) ? (0) : (Convert.ToDouble(var__main_x, cul))) + (7)), System.Drawing.Color.FromArgb(-16777216));
        }
        var__main_i = ((((var__main_i == "")) ? (0) : (Convert.ToDouble(var__main_i, cul))) + 1).ToString(cul);
       }
       return "";
       }
       catch (System.Exception ex) {
        ShowError(ex, "_main_calcweekbior");
        return "";
       }
       }
   }
}
