/*
 * Draws one month's chart on the Frythms form from the year and month held in the yearg and monthg
 * fields. It samples a curve at 240 evenly spaced instants across the month and writes each
 * point's screen position into the shared arx and ary arrays, which drawarrays then renders. It
 * then adds edge bars, a baseline, a title, day ticks and a vertical scale from 100 to -100. Every
 * number is carried as text formatted with the cul culture and read back through __parsenum.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// An empty string gives 0 instead of throwing, so unset string locals act as zero. Any
		/// other text that is not a number throws, and the caller's catch handles it.
		/// </summary>
		private static double __parsenum(string var__value)
{
return var__value == "" ? 0d : Double.Parse(var__value, cul);
}

		/// <summary>
		/// Every parameter is numeric text. bperiod is passed on to calconebior and drawarrays.
		/// sigwidth sets the horizontal span of the curve and maxsigheight its vertical half-range
		/// in pixels. topoffset shifts the curve down, and sigstart is the y of the baseline.
		/// </summary>
		private string __main_calcmonthbior(string var__main_bperiod,string var__main_tickdel,string var__main_tickb,string var__main_sigwidth,string var__main_maxsigheight,string var__main_topoffset,string var__main_sigstart)
{
// The loops count with a double and copy that count back into tmpi0 after each step, because the
// loop bodies read the index as text.
string var__level = "";string var__width = "";string var__counter = "";string var__addday = "";string var__delday = "";string var__daysinmonth = "";string var__step = "";string var__tmpi0 = "";string var__sampleticks = "";string var__sig = "";string var__title = "";string var__titlecolor = "";string var__titlex = "";string var__xcoord = "";string var__dayno = "";string var__labelx = "";string var__scalestep = "";string var__scaletop = "";string var__scalelabel = "";string var__scaley = "";bool var__branch0;string var__switchd0;double var__ForEachVar0_tmpd0_limit;double var__i;double var__ForEachVar1_tmpd0_limit;double var__i2;double var__ForEachVar2_tmpd0_limit;double var__i3;bool var__branch2;string var__switchd2;double var__ForEachVar3_tmpd0_limit;double var__i4;double var__ForEachVar5_tmpd1_limit;double var__i5;DateTime var__date;string var__result;
try {
// width is the screen width divided by fixX. The month switch matches only "1" to "12" with no
// leading zero. A value such as "01" leaves daysinmonth at 0, so step becomes 0, all samples fall
// on the first instant, and no day ticks are drawn.
var__level = "0";var__width = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width/fixX).ToString(cul);__main_calcday(ref var__counter,ref var__addday,ref var__delday,var__main_yearg,var__main_monthg,"1","0","0",var__main_tickb,var__main_tickdel);var__branch0 = false;var__switchd0 = var__main_monthg;while (true) {

    if (var__switchd0 == "1" || var__switchd0 == "3" || var__switchd0 == "5" || var__switchd0 == "7" || var__switchd0 == "8" || var__switchd0 == "10" || var__switchd0 == "12") {{
var__daysinmonth = "31";var__branch0 = true;
}} else if (var__switchd0 == "4" || var__switchd0 == "6" || var__switchd0 == "9" || var__switchd0 == "11") {{
var__daysinmonth = "30";var__branch0 = true;
}} else if (var__switchd0 == "2") {{
// floor(year/4)*4 reproduces the year only for multiples of four, and only those get 29 days. The
// test compares text, so the year must be written as cul formats it.
if (RCompareEqual((System.Math.Floor(__parsenum(var__main_yearg)/4d) * 4d).ToString(cul),var__main_yearg)) {{
var__daysinmonth = "29";
}} else {{
var__daysinmonth = "28";
}}var__branch0 = true;
}}
// The first pass always exits unless the month is empty. An empty month goes round once more as
// "0", matches nothing and leaves daysinmonth empty, which parses as 0.
if (var__branch0 || var__switchd0 != "") {
break;
}
var__switchd0 = "0";

}
// step is one 240th of the month in ticks. For a 30-day month that is 30/240 = 0.125 day, or 3
// hours per sample. The start of the month and this spacing are also stored in the touchstart and
// touchstep fields.
var__step = (__parsenum(var__daysinmonth)/240d * TimeSpan.TicksPerDay).ToString(cul);var__main_touchstart = __main_mydateadd("0",var__main_yearg,var__main_monthg,"1");var__main_touchstep = var__step;var__tmpi0 = "0";var__ForEachVar0_tmpd0_limit = 239d;var__i = __parsenum(var__tmpi0);while(var__i <= var__ForEachVar0_tmpd0_limit) {

    // Each sample is taken at month start + i×step. Its date parts go to calcday, whose outputs
    // feed calconebior to produce level. x = floor(i/240 × (sigwidth−1)), so sample 0 sits at 0. y
    // inverts level: with maxsigheight 50 and level 40, sig is 20 and y = 30 + topoffset, so
    // higher levels draw higher.
    var__sampleticks = __main_mydateadd((__parsenum(var__tmpi0)*__parsenum(var__step)).ToString(cul),var__main_yearg,var__main_monthg,"1");var__date = new DateTime((long)__parsenum(var__sampleticks));__main_calcday(ref var__counter,ref var__addday,ref var__delday,var__date.Year.ToString(cul),var__date.Month.ToString(cul),var__date.Day.ToString(cul),var__date.Hour.ToString(cul),var__date.Minute.ToString(cul),var__main_tickb,var__main_tickdel);__main_calconebior(ref var__level,var__main_bperiod,var__counter,var__addday,var__delday);var__main_arx[(int) __parsenum(var__tmpi0)] = System.Math.Floor(__parsenum(var__tmpi0)/240d * (__parsenum(var__main_sigwidth) - 1d));var__sig = System.Math.Floor(__parsenum(var__level) * __parsenum(var__main_maxsigheight)/100d).ToString(cul);var__main_ary[(int) __parsenum(var__tmpi0)] = __parsenum(var__sig) * -1d + __parsenum(var__main_maxsigheight) + __parsenum(var__main_topoffset);var__i += 1d;var__tmpi0 = var__i.ToString(cul);

}
// Points 240 and 241 return along the baseline to x width−1 and then x 1, closing the shape. The
// curve is drawn, shifted down one pixel and drawn again, then shifted up two and drawn a third
// time, giving a line three pixels thick. Only indices 0–239 move, so the closing points stay on
// the baseline.
var__main_arx[240] = __parsenum(var__width) - 1d;var__main_ary[240] = __parsenum(var__main_sigstart);var__main_arx[241] = 1d;var__main_ary[241] = __parsenum(var__main_sigstart);__main_drawarrays(var__main_bperiod);var__tmpi0 = "0";var__ForEachVar1_tmpd0_limit = 239d;var__i2 = __parsenum(var__tmpi0);while(var__i2 <= var__ForEachVar1_tmpd0_limit) {
    var__main_ary[(int) __parsenum(var__tmpi0)] = var__main_ary[(int) __parsenum(var__tmpi0)] + 1d;var__i2 += 1d;var__tmpi0 = var__i2.ToString(cul);
}
__main_drawarrays(var__main_bperiod);var__tmpi0 = "0";var__ForEachVar2_tmpd0_limit = 239d;var__i3 = __parsenum(var__tmpi0);while(var__i3 <= var__ForEachVar2_tmpd0_limit) {
    var__main_ary[(int) __parsenum(var__tmpi0)] = var__main_ary[(int) __parsenum(var__tmpi0)] - 2d;var__i3 += 1d;var__tmpi0 = var__i3.ToString(cul);
}
// Two-pixel light-blue bars at both edges span sigstart±maxsigheight, and a black baseline crosses
// sigwidth at sigstart. The title reads calendar1, not yearg and monthg. It is drawn bold in
// white, because FromArgb(-1) sets every channel to 255, and bold is switched off right after. The
// tick loop below computes each x itself, without using the new step.
__main_drawarrays(var__main_bperiod);__main_frythms.line(__main_frythms.foreGraphics,(int) (__parsenum(var__width) - 1d),(int) (__parsenum(var__main_sigstart) + __parsenum(var__main_maxsigheight)),(int) (__parsenum(var__width) - 1d),(int) (__parsenum(var__main_sigstart) - __parsenum(var__main_maxsigheight)),Color.FromArgb(128,180,255),false,false);__main_frythms.line(__main_frythms.foreGraphics,(int) (__parsenum(var__width) - 2d),(int) (__parsenum(var__main_sigstart) + __parsenum(var__main_maxsigheight)),(int) (__parsenum(var__width) - 2d),(int) (__parsenum(var__main_sigstart) - __parsenum(var__main_maxsigheight)),Color.FromArgb(128,180,255),false,false);__main_frythms.line(__main_frythms.foreGraphics,0,(int) (__parsenum(var__main_sigstart) + __parsenum(var__main_maxsigheight)),0,(int) (__parsenum(var__main_sigstart) - __parsenum(var__main_maxsigheight)),Color.FromArgb(128,180,255),false,false);__main_frythms.line(__main_frythms.foreGraphics,1,(int) (__parsenum(var__main_sigstart) + __parsenum(var__main_maxsigheight)),1,(int) (__parsenum(var__main_sigstart) - __parsenum(var__main_maxsigheight)),Color.FromArgb(128,180,255),false,false);__main_frythms.line(__main_frythms.foreGraphics,0,(int) __parsenum(var__main_sigstart),(int) (__parsenum(var__main_sigwidth) - 1d),(int) __parsenum(var__main_sigstart),Color.FromArgb(0,0,0),false,false);var__title = "Month: " + __main_calendar1.Value.Month.ToString(cul) + "/" + __main_calendar1.Value.Year.ToString(cul);var__titlecolor = "-1";var__titlex = (__parsenum(var__width)/2d - 3d).ToString(cul);var__titlecolor = "-1";__main_flib.SetFontStyle((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main","Frythms"),true,false,false,false);__main_frythms.drawString(__main_frythms.foreGraphics,var__title,__parsenum(var__main_fontsize),(int) __parsenum(var__titlex),27,(int) __parsenum(var__width),41,Color.FromArgb((int) __parsenum(var__titlecolor)));__main_flib.SetFontStyle((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main","Frythms"),false,false,false,false);var__step = (__parsenum(var__width)/__parsenum(var__daysinmonth)).ToString(cul);var__xcoord = "0";var__tmpi0 = "0";var__ForEachVar3_tmpd0_limit = __parsenum(var__daysinmonth) - 1d;var__i4 = __parsenum(var__tmpi0);while(var__i4 <= var__ForEachVar3_tmpd0_limit) {

    // Labels move left by 6 pixels, or by 10 for two-digit days, so they sit roughly centred under
    // their tick. Day n's tick is at n/daysinmonth × width, so the last day lands on the right edge.
    var__dayno = (__parsenum(var__tmpi0) + 1d).ToString(cul);var__xcoord = (__parsenum(var__dayno)/__parsenum(var__daysinmonth) * __parsenum(var__width)).ToString(cul);__main_frythms.line(__main_frythms.foreGraphics,(int) __parsenum(var__xcoord),(int) (__parsenum(var__main_sigstart) - 5d),(int) __parsenum(var__xcoord),(int) (__parsenum(var__main_sigstart) + 5d),Color.FromArgb(0,0,0),false,false);var__labelx = (__parsenum(var__xcoord) - 6d).ToString(cul);if (__parsenum(var__dayno) > 9d) {{
var__labelx = (__parsenum(var__xcoord) - 10d).ToString(cul);
}}var__branch2 = false;var__switchd2 = var__dayno;while (true) {

    // Only multiples of five get a number, so a 31-day month labels days 5 to 30 and day 31 has
    // only its tick.
    if (var__switchd2 == "5" || var__switchd2 == "10" || var__switchd2 == "15" || var__switchd2 == "20" || var__switchd2 == "25" || var__switchd2 == "30") {{
__main_frythms.drawString(__main_frythms.foreGraphics,var__dayno,__parsenum(var__main_fontsize),(int) __parsenum(var__labelx),(int) (__parsenum(var__main_sigstart) + 5d),(int) (__parsenum(var__labelx) + 20d),(int) (__parsenum(var__main_sigstart) + 19d),Color.FromArgb(0,0,0));var__branch2 = true;
}}
// A day number is never empty, so each day makes a single pass.
if (var__branch2 || var__switchd2 != "") {
break;
}
var__switchd2 = "0";

}
var__i4 += 1d;var__tmpi0 = var__i4.ToString(cul);

}
// scalestep is half the signal height, and the five ticks step down from sigstart-maxsigheight by
// scalestep. The labels run 100, 50, 0, -50, -100. Index 2, the zero, gets no label because it
// falls on the baseline. When maxsigheight is odd, the floor leaves the last tick one pixel short
// of the frame.
__main_frythms.line(__main_frythms.foreGraphics,1,(int) (__parsenum(var__main_sigstart) + __parsenum(var__main_maxsigheight)),1,(int) (__parsenum(var__main_sigstart) - __parsenum(var__main_maxsigheight)),Color.FromArgb(0,0,0),false,false);var__scalestep = System.Math.Floor(__parsenum(var__main_maxsigheight)/2d).ToString(cul);var__scaletop = (__parsenum(var__main_sigstart) - __parsenum(var__main_maxsigheight)).ToString(cul);var__scalelabel = "150";var__tmpi0 = "0";var__ForEachVar5_tmpd1_limit = 4d;var__i5 = __parsenum(var__tmpi0);while(var__i5 <= var__ForEachVar5_tmpd1_limit) {

    // With maxsigheight 50, scalestep is 25 and the ticks fall at sigstart−50, −25, 0, +25 and
    // +50. Each tick runs from x 0 to 5, and its label box reaches 7 pixels above and below it.
    var__scaley = (__parsenum(var__scaletop) + __parsenum(var__tmpi0) * __parsenum(var__scalestep)).ToString(cul);var__scalelabel = (__parsenum(var__scalelabel) - 50d).ToString(cul);__main_frythms.line(__main_frythms.foreGraphics,0,(int) __parsenum(var__scaley),5,(int) __parsenum(var__scaley),Color.FromArgb(0,0,0),false,false);if (__parsenum(var__tmpi0) < 2d || __parsenum(var__tmpi0) > 2d) {{
__main_frythms.drawString(__main_frythms.foreGraphics,var__scalelabel,__parsenum(var__main_fontsize),9,(int) (__parsenum(var__scaley) - 7d),39,(int) (__parsenum(var__scaley) + 7d),Color.FromArgb(0,0,0));
}}
var__i5 += 1d;var__tmpi0 = var__i5.ToString(cul);

}
// The result is always empty. The method's effect lies in what it draws and the fields it fills.
var__result = "";
}catch (Exception e5) {
// Any failure, including a parse error in an input string, is reported under the method's name,
// and drawing stops at that point, possibly leaving a partial chart.
ShowError(e5 , "_main_calcmonthbior");
var__result = "";
}return var__result;
}
	}
}
