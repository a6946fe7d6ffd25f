/*
 * Handles taps and window events for a chart window. A tap on a drawn curve finds the curve from
 * the pixel color under the tap, turns the horizontal position into a date and time, and repaints
 * two bands of the window with that date, the time, the curve label and a computed percentage. The
 * tap handler passes colors, label and a period string to the printing routine. That routine
 * relies on the fields touchstart, touchstep, timeb and the birth-date fields, and on calcday and
 * calconebior to produce the level. Focus handlers turn inputPanel on, and some close handlers
 * turn it off, disable a timer or close three other forms; every method catches any exception,
 * reports it through ShowError under its own name and returns an empty string.
 */
namespace Dbasic
{
public partial class b4p
{
/// <summary>
/// Tap handler for the chart: x and y arrive as strings and are used both to sample the bitmap and,
/// unchanged, as the tap position passed to __main_printvalue.
/// </summary>
private string __main_frythms_mousedown(string var__main_x, string var__main_y)
{
try {
string var__main_pixelcol = "";
string var__main_physcol = "";
string var__main_emotcol = "";
string var__main_intelcol = "";
string var__main_intuicol = "";
string var__main_bgcolor = "";
string var__main_strcolor = "";
// Taps are acted on only when dwmy is "1" or "2"; for any other value the method returns without
// drawing.
if (LCompareEqual(var__main_dwmy, "1") || LCompareEqual(var__main_dwmy, "2"))
{
// Coordinates are parsed as doubles and truncated to int, so "120.7" samples column 120 and an
// empty string samples 0. A point outside foreBitmap makes GetPixel throw, which the catch
// reports.
var__main_pixelcol = __main_frythms.foreBitmap.GetPixel((System.Int32)((var__main_x == "") ? 0 : System.Double.Parse(var__main_x, Dbasic.b4p.cul)), (System.Int32)((var__main_y == "") ? 0 : System.Double.Parse(var__main_y, Dbasic.b4p.cul))).ToArgb().ToString(Dbasic.b4p.cul);
// All four reference colors are kept as ARGB integers formatted with cul, the same form as
// pixelcol, so the comparisons below are plain string equality.
var__main_physcol = System.Drawing.Color.FromArgb(255, 235, 0).ToArgb().ToString(Dbasic.b4p.cul);
var__main_emotcol = "-16776961";
var__main_intelcol = "-16743936";
var__main_intuicol = System.Drawing.Color.FromArgb(255, 0, 255).ToArgb().ToString(Dbasic.b4p.cul);
// At most one branch runs. A pixel of any other color draws nothing. Each branch picks a band
// background, a text color, a label (with an "E-" prefix when extbol is "true") and a period
// string that __main_printvalue passes on to __main_calconebior.
if (var__main_pixelcol == var__main_physcol)
{
var__main_bgcolor = System.Drawing.Color.FromArgb(253, 253, 2).ToArgb().ToString(Dbasic.b4p.cul);
var__main_strcolor = "-16777216";
__main_printvalue(var__main_x, var__main_y, var__main_bgcolor, var__main_strcolor, (LCompareEqual(var__main_extbol, "true") ? ("E-PHYSICAL") : ("PHYSICAL")), "23");
}
else if (var__main_pixelcol == var__main_emotcol)
{
var__main_bgcolor = System.Drawing.Color.FromArgb(10, 10, 245).ToArgb().ToString(Dbasic.b4p.cul);
var__main_strcolor = "-1";
__main_printvalue(var__main_x, var__main_y, var__main_bgcolor, var__main_strcolor, (LCompareEqual(var__main_extbol, "true") ? ("E-EMOTIONAL") : ("EMOTIONAL")), "28");
}
else if (var__main_pixelcol == var__main_intelcol)
{
var__main_bgcolor = System.Drawing.Color.FromArgb(2, 126, 2).ToArgb().ToString(Dbasic.b4p.cul);
var__main_strcolor = "-1";
__main_printvalue(var__main_x, var__main_y, var__main_bgcolor, var__main_strcolor, (LCompareEqual(var__main_extbol, "true") ? ("E-INTELLECTUAL") : ("INTELLECTUAL")), "33");
}
else if (var__main_pixelcol == var__main_intuicol)
{
var__main_bgcolor = System.Drawing.Color.FromArgb(250, 5, 250).ToArgb().ToString(Dbasic.b4p.cul);
var__main_strcolor = "-16777216";
__main_printvalue(var__main_x, var__main_y, var__main_bgcolor, var__main_strcolor, (LCompareEqual(var__main_extbol, "true") ? ("E-INTUITIONAL") : ("INTUITIONAL")), "38");
}
}
return "";
} catch (System.Exception ex1) {
ShowError(ex1, "_main_frythms_mousedown");
return "";
}
}
/// <summary>
/// Repaints two horizontal bands: rows 28–41 get the date and time for the tapped x position, and
/// rows 42–55 get the curve label and its percentage level. Every color argument is an ARGB integer
/// as a string.
/// </summary>
private string __main_printvalue(string var__main_x, string var__main_y, string var__main_bgcolor, string var__main_strcolor, string var__main_strbior, string var__main_bperiod)
{
try {
string var__main_width = "";
string var__main_rightx = "";
string var__main_tapticks = "";
string var__main_date1 = "";
string var__main_time1 = "";
string var__main_hour = "";
string var__main_minutes = "";
string var__main_row = "";
double var__main_lastrow, var__main_n;
string var__main_counter = "";
string var__main_addday = "";
string var__main_delday = "";
string var__main_tickdel = "";
string var__main_level = "";
string var__main_percent = "";
string var__main_tickb = "";
// The band width comes from the primary screen, not from the chart control, and is reused for line
// length, text boxes and the tap-to-time scale.
var__main_width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width.ToString(Dbasic.b4p.cul);
var__main_row = "42";
var__main_lastrow = 55;
var__main_n = (var__main_row == "") ? 0 : System.Double.Parse(var__main_row, Dbasic.b4p.cul);
// One full-width line per row from 42 to 55 inclusive (14 rows) fills the lower band with bgcolor
// before text is drawn on it. row is rebuilt from n on each pass because the line call reads the
// string.
while (var__main_n <= var__main_lastrow) {
__main_frythms.line(__main_frythms.foreGraphics, 0, (System.Int32)((var__main_row == "") ? 0 : System.Double.Parse(var__main_row, Dbasic.b4p.cul)), (System.Int32)((var__main_width == "") ? 0 : System.Double.Parse(var__main_width, Dbasic.b4p.cul)), (System.Int32)((var__main_row == "") ? 0 : System.Double.Parse(var__main_row, Dbasic.b4p.cul)), System.Drawing.Color.FromArgb((System.Int32)((var__main_bgcolor == "") ? 0 : System.Double.Parse(var__main_bgcolor, Dbasic.b4p.cul))), false, false);
var__main_n = var__main_n + 1;
var__main_row = var__main_n.ToString(Dbasic.b4p.cul);
}
// Start of the right-hand text column; with a width of 240, rightx is 240 / 2 - 3 = 117.
var__main_rightx = (((var__main_width == "") ? 0 : System.Double.Parse(var__main_width, Dbasic.b4p.cul)) / 2 - 3).ToString(Dbasic.b4p.cul);
// Maps the tap column onto a tick count: touchstart + x * (240 / width) * touchstep. With width
// 240 and x 120 this is touchstart + 120 * touchstep. The result is cast to Int64 for each
// DateTime below, and a value outside DateTime's range throws into the catch.
var__main_tapticks = (((var__main_touchstart == "") ? 0 : System.Double.Parse(var__main_touchstart, Dbasic.b4p.cul)) + ((var__main_x == "") ? 0 : System.Double.Parse(var__main_x, Dbasic.b4p.cul)) * (240 / ((var__main_width == "") ? 0 : System.Double.Parse(var__main_width, Dbasic.b4p.cul))) * ((var__main_touchstep == "") ? 0 : System.Double.Parse(var__main_touchstep, Dbasic.b4p.cul))).ToString(Dbasic.b4p.cul);
// Date text is month/day/year with no zero padding, so month 3 and day 7 give "3/7/" followed by
// the year.
var__main_date1 = ("Date: " + new System.DateTime((System.Int64)(var__main_tapticks == "" ? 0 : System.Double.Parse(var__main_tapticks, Dbasic.b4p.cul))).Month.ToString(Dbasic.b4p.cul) + "/" + new System.DateTime((System.Int64)(var__main_tapticks == "" ? 0 : System.Double.Parse(var__main_tapticks, Dbasic.b4p.cul))).Day.ToString(Dbasic.b4p.cul) + "/" + new System.DateTime((System.Int64)(var__main_tapticks == "" ? 0 : System.Double.Parse(var__main_tapticks, Dbasic.b4p.cul))).Year.ToString(Dbasic.b4p.cul));
var__main_hour = new System.DateTime((System.Int64)(var__main_tapticks == "" ? 0 : System.Double.Parse(var__main_tapticks, Dbasic.b4p.cul))).Hour.ToString(Dbasic.b4p.cul);
var__main_minutes = new System.DateTime((System.Int64)(var__main_tapticks == "" ? 0 : System.Double.Parse(var__main_tapticks, Dbasic.b4p.cul))).Minute.ToString(Dbasic.b4p.cul);
// Hour and minute are padded to two digits, so hour 9 and minute 5 become "09:05".
if ((var__main_hour == "" ? 0 : System.Double.Parse(var__main_hour, Dbasic.b4p.cul)) < 10)
{
var__main_hour = ("0" + var__main_hour);
}
if ((var__main_minutes == "" ? 0 : System.Double.Parse(var__main_minutes, Dbasic.b4p.cul)) < 10)
{
var__main_minutes = ("0" + var__main_minutes);
}
var__main_time1 = ("Time: " + var__main_hour + ":" + var__main_minutes);
// The upper band, rows 28 to 41, is filled the same way before the date and time are written into
// it.
var__main_row = "28";
var__main_lastrow = 41;
var__main_n = (var__main_row == "") ? 0 : System.Double.Parse(var__main_row, Dbasic.b4p.cul);
while (var__main_n <= var__main_lastrow) {
__main_frythms.line(__main_frythms.foreGraphics, 0, (System.Int32)((var__main_row == "") ? 0 : System.Double.Parse(var__main_row, Dbasic.b4p.cul)), (System.Int32)((var__main_width == "") ? 0 : System.Double.Parse(var__main_width, Dbasic.b4p.cul)), (System.Int32)((var__main_row == "") ? 0 : System.Double.Parse(var__main_row, Dbasic.b4p.cul)), System.Drawing.Color.FromArgb((System.Int32)((var__main_bgcolor == "") ? 0 : System.Double.Parse(var__main_bgcolor, Dbasic.b4p.cul))), false, false);
var__main_n = var__main_n + 1;
var__main_row = var__main_n.ToString(Dbasic.b4p.cul);
}
// The font style flags are switched here, before any text is drawn, and reset at the end. Every
// drawString between the two calls uses this style.
__main_flib.SetFontStyle((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "Frythms"), System.Boolean.Parse("true".ToLower(Dbasic.b4p.cul)), System.Boolean.Parse("false".ToLower(Dbasic.b4p.cul)), System.Boolean.Parse("false".ToLower(Dbasic.b4p.cul)), System.Boolean.Parse("false".ToLower(Dbasic.b4p.cul)));
// The date goes at x 1 and the time at rightx, both in size 9 inside the box from y 28 to y 41.
__main_frythms.drawString(__main_frythms.foreGraphics, var__main_date1, 9, 1, 28, (System.Int32)((var__main_width == "") ? 0 : System.Double.Parse(var__main_width, Dbasic.b4p.cul)), 41, System.Drawing.Color.FromArgb((System.Int32)((var__main_strcolor == "") ? 0 : System.Double.Parse(var__main_strcolor, Dbasic.b4p.cul))));
__main_frythms.drawString(__main_frythms.foreGraphics, var__main_time1, 9, (System.Int32)((var__main_rightx == "") ? 0 : System.Double.Parse(var__main_rightx, Dbasic.b4p.cul)), 28, (System.Int32)((var__main_width == "") ? 0 : System.Double.Parse(var__main_width, Dbasic.b4p.cul)), 41, System.Drawing.Color.FromArgb((System.Int32)((var__main_strcolor == "") ? 0 : System.Double.Parse(var__main_strcolor, Dbasic.b4p.cul))));
// The start of the birth day in ticks, from the fields var__main_byear, var__main_bmonth and
// var__main_bday.
var__main_tickb = __main_mydateadd("0", var__main_byear, var__main_bmonth, var__main_bday);
// timeb is read as hours and turned into a tick count from DateTime(0). For example, "14.5" gives
// 14.5 × 3600 × 10,000,000 = 522,000,000,000 ticks. The zero minute and second additions leave the
// value unchanged.
var__main_tickdel = new System.DateTime(0L).AddHours((var__main_timeb == "") ? 0 : System.Double.Parse(var__main_timeb, Dbasic.b4p.cul)).AddMinutes(0).AddSeconds(0).Ticks.ToString(Dbasic.b4p.cul);
// __main_calcday receives the tap's year, month, day, hour and minute as strings along with tickb
// and tickdel, and fills counter, addday and delday by reference. __main_calconebior needs those
// three values, so it must run after this call.
__main_calcday(ref var__main_counter, ref var__main_addday, ref var__main_delday, new System.DateTime((System.Int64)(var__main_tapticks == "" ? 0 : System.Double.Parse(var__main_tapticks, Dbasic.b4p.cul))).Year.ToString(Dbasic.b4p.cul), new System.DateTime((System.Int64)(var__main_tapticks == "" ? 0 : System.Double.Parse(var__main_tapticks, Dbasic.b4p.cul))).Month.ToString(Dbasic.b4p.cul), new System.DateTime((System.Int64)(var__main_tapticks == "" ? 0 : System.Double.Parse(var__main_tapticks, Dbasic.b4p.cul))).Day.ToString(Dbasic.b4p.cul), new System.DateTime((System.Int64)(var__main_tapticks == "" ? 0 : System.Double.Parse(var__main_tapticks, Dbasic.b4p.cul))).Hour.ToString(Dbasic.b4p.cul), new System.DateTime((System.Int64)(var__main_tapticks == "" ? 0 : System.Double.Parse(var__main_tapticks, Dbasic.b4p.cul))).Minute.ToString(Dbasic.b4p.cul), var__main_tickb, var__main_tickdel);
// Fills level by reference from the period string chosen by the tap handler and the three day
// values.
__main_calconebior(ref var__main_level, var__main_bperiod, var__main_counter, var__main_addday, var__main_delday);
// The label goes at x 1 and the percentage at rightx, inside the lower box from y 42 to y 55.
__main_frythms.drawString(__main_frythms.foreGraphics, var__main_strbior, 9, 1, 42, (System.Int32)((var__main_width == "") ? 0 : System.Double.Parse(var__main_width, Dbasic.b4p.cul)), 55, System.Drawing.Color.FromArgb((System.Int32)((var__main_strcolor == "") ? 0 : System.Double.Parse(var__main_strcolor, Dbasic.b4p.cul))));
// Rounds var__main_level to one decimal, divides by 100 and formats it as a percentage with one
// decimal. For example, 73.26 becomes 73.3, then 0.733, then "73.3 %". The exact spacing and
// symbol depend on the culture in cul.
var__main_percent = (System.Double.Parse(((var__main_level == "") ? 0 : System.Double.Parse(var__main_level, Dbasic.b4p.cul)).ToString("F1".ToLower(Dbasic.b4p.cul), Dbasic.b4p.cul), Dbasic.b4p.cul) / 100).ToString("P1".ToLower(Dbasic.b4p.cul), Dbasic.b4p.cul);
__main_frythms.drawString(__main_frythms.foreGraphics, var__main_percent, 9, (System.Int32)((var__main_rightx == "") ? 0 : System.Double.Parse(var__main_rightx, Dbasic.b4p.cul)), 42, (System.Int32)((var__main_width == "") ? 0 : System.Double.Parse(var__main_width, Dbasic.b4p.cul)), 55, System.Drawing.Color.FromArgb((System.Int32)((var__main_strcolor == "") ? 0 : System.Double.Parse(var__main_strcolor, Dbasic.b4p.cul))));
// Sets all four style flags to false, ending the style switched on before the date was drawn.
__main_flib.SetFontStyle((System.Windows.Forms.Control)CEnhancedObject.GetControlStringOrRef("main", "Frythms"), System.Boolean.Parse("false".ToLower(Dbasic.b4p.cul)), System.Boolean.Parse("false".ToLower(Dbasic.b4p.cul)), System.Boolean.Parse("false".ToLower(Dbasic.b4p.cul)), System.Boolean.Parse("false".ToLower(Dbasic.b4p.cul)));
return "";
} catch (System.Exception ex1) {
ShowError(ex1, "_main_printvalue");
return "";
}
}
/// <summary>
/// Each of these focus handlers sets inputPanel.Enabled to true when its input control gets focus.
/// </summary>
private string __main_sdrg_gotfocus()
{
try {
inputPanel.Enabled = System.Boolean.Parse("true".ToLower(Dbasic.b4p.cul));
return "";
} catch (System.Exception ex1) {
ShowError(ex1, "_main_sdrg_gotfocus");
return "";
}
}
private string __main_emailadd_gotfocus()
{
try {
inputPanel.Enabled = System.Boolean.Parse("true".ToLower(Dbasic.b4p.cul));
return "";
} catch (System.Exception ex1) {
ShowError(ex1, "_main_emailadd_gotfocus");
return "";
}
}
private string __main_ornum_gotfocus()
{
try {
inputPanel.Enabled = System.Boolean.Parse("true".ToLower(Dbasic.b4p.cul));
return "";
} catch (System.Exception ex1) {
ShowError(ex1, "_main_ornum_gotfocus");
return "";
}
}
private string __main_uname_gotfocus()
{
try {
inputPanel.Enabled = System.Boolean.Parse("true".ToLower(Dbasic.b4p.cul));
return "";
} catch (System.Exception ex1) {
ShowError(ex1, "_main_uname_gotfocus");
return "";
}
}
private string __main_ures_gotfocus()
{
try {
inputPanel.Enabled = System.Boolean.Parse("true".ToLower(Dbasic.b4p.cul));
return "";
} catch (System.Exception ex1) {
ShowError(ex1, "_main_ures_gotfocus");
return "";
}
}
private string __main_upob_gotfocus()
{
try {
inputPanel.Enabled = System.Boolean.Parse("true".ToLower(Dbasic.b4p.cul));
return "";
} catch (System.Exception ex1) {
ShowError(ex1, "_main_upob_gotfocus");
return "";
}
}
/// <summary>
/// Closing the chart window sets refresht.Enabled to false.
/// </summary>
private string __main_frythms_close()
{
try {
__main_refresht.Enabled = System.Boolean.Parse("false".ToLower(Dbasic.b4p.cul));
return "";
} catch (System.Exception ex1) {
ShowError(ex1, "_main_frythms_close");
return "";
}
}
/// <summary>
/// Has no action beyond returning an empty string.
/// </summary>
private string __main_fselbior_close()
{
try {
return "";
} catch (System.Exception ex1) {
ShowError(ex1, "_main_fselbior_close");
return "";
}
}
/// <summary>
/// Closing the main menu calls close on finsert, finitial and funlock, in that order.
/// __main_ftryunlock_close does the same.
/// </summary>
private string __main_mainmenu_close()
{
try {
__main_finsert.close();
__main_finitial.close();
__main_funlock.close();
return "";
} catch (System.Exception ex1) {
ShowError(ex1, "_main_mainmenu_close");
return "";
}
}
private string __main_finitial_close()
{
try {
return "";
} catch (System.Exception ex1) {
ShowError(ex1, "_main_finitial_close");
return "";
}
}
/// <summary>
/// Closing this form sets inputPanel.Enabled back to false, undoing the focus handlers.
/// __main_funlock_close does the same for its form.
/// </summary>
private string __main_finsert_close()
{
try {
inputPanel.Enabled = System.Boolean.Parse("false".ToLower(Dbasic.b4p.cul));
return "";
} catch (System.Exception ex1) {
ShowError(ex1, "_main_finsert_close");
return "";
}
}
private string __main_ftryunlock_close()
{
try {
__main_finsert.close();
__main_finitial.close();
__main_funlock.close();
return "";
} catch (System.Exception ex1) {
ShowError(ex1, "_main_ftryunlock_close");
return "";
}
}
private string __main_funlock_close()
{
try {
inputPanel.Enabled = System.Boolean.Parse("false".ToLower(Dbasic.b4p.cul));
return "";
} catch (System.Exception ex1) {
ShowError(ex1, "_main_funlock_close");
return "";
}
}
}
}
