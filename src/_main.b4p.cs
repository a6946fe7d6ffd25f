/*
 * Draws the main form's biorhythm headings and bar chart and computes the values they show, using
 * shared fields of the partial class b4p. The heading routines fill a control's foreground layer
 * with transColor, paint two bands of full-width rows and print texts that switch on
 * var__main_extbol. __main_drawbiors splits the screen width into ninths and calls __main_drawbar
 * once per rhythm to draw a signed bar around a black centre line. The sine helpers supply the
 * values, the click handlers set var__main_ident before drawing, and a one-minute timer redraws
 * the current values. Numbers travel as strings formatted and parsed with cul, and every method
 * reports exceptions through ShowError and returns an empty string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dbasic {
    public partial class b4p {
        /// <summary>
        /// Relabels the five rhythm buttons: when var__main_extbol equals "true" each text gets the
        /// "E-" prefix, otherwise it gets the plain name. The four single-rhythm texts match the
        /// ones the click handlers below put into var__main_ident, so change both places together.
        /// </summary>
        private string __main_designbuttons() {
            try {
                 
                  if (LCompareEqual(var__main_extbol, "true"))
                  {
                    // string.ToString with a format provider returns the same string, so cul has
                    // no effect on these labels.
                    __main_physical.Text = ("E-Physical").ToString(cul);
                    __main_emotional.Text = ("E-Emotional").ToString(cul);
                    __main_intellectual.Text = ("E-Intellectual").ToString(cul);
                    __main_intuitional.Text = ("E-Intuitional").ToString(cul);
                    __main_allrythms.Text = ("All E-Biorhythms").ToString(cul);
                  }
                  else
                  {
                    __main_physical.Text = ("Physical").ToString(cul);
                    __main_emotional.Text = ("Emotional").ToString(cul);
                    __main_intellectual.Text = ("Intellectual").ToString(cul);
                    __main_intuitional.Text = ("Intuitional").ToString(cul);
                    __main_allrythms.Text = ("All Biorhythms").ToString(cul);
                  };
                return "";
            }
            catch (Exception exc1)
            {
				// The name passed to ShowError has one leading underscore fewer than the method's
				// own name, and every catch in this class follows that pattern.
				ShowError(exc1,"_main_designbuttons");
				return "";
            }
        }
        
        private string __main_drawheadingmain() {
            // All locals are strings that hold numbers in cul format and are parsed back wherever
            // a number is needed, so any value that fails to parse throws into the catch below.
            string var__main_transcolor, var__main_height, var__main_i1, var__main_textcolor, var__main_heading, var__main_width;
            var__main_transcolor = ""; var__main_height = ""; var__main_i1 = ""; var__main_textcolor = ""; var__main_heading = ""; var__main_width = "";

            try {
                
                  // The colour goes out to its ARGB integer as text and back, which gives the same
                  // colour. transColor and foreBrush are shared fields, so any later drawing that
                  // uses either one gets this colour too.
                  var__main_transcolor = Color.FromArgb(0,128, 255).ToArgb().ToString(cul);
                  transColor = Color.FromArgb((int)Double.Parse(var__main_transcolor, cul));
                  foreBrush.Color = transColor;
                  // ForeLayer is set and the control is shown before any drawing, and every call
                  // below draws through __main_mainmenu.foreGraphics.
                  __main_mainmenu.ForeLayer = Boolean.Parse("true".ToLower(cul));
                  __main_mainmenu.show();
                  // Width and height are screen pixels divided by fixX and fixY, with 52·scaleY
                  // taken off the height first. Width is read back with Int32.Parse, so a quotient
                  // with a fractional part throws. Height is parsed as a double and then cast.
                  var__main_width = ((Screen.PrimaryScreen.Bounds.Width) / fixX).ToString(cul); 
                  var__main_height = (((Screen.PrimaryScreen.Bounds.Height) - (52) * scaleY) / fixY).ToString(cul);
                  // Covers (0,0) to (width,height) in transColor with both trailing flags true,
                  // unlike the one-row lines below, which pass false,false.
                  __main_mainmenu.line(__main_mainmenu.foreGraphics,0,0,Int32.Parse(var__main_width, cul),(int)Double.Parse(var__main_height, cul),transColor,true,true);
                  //draw blue rectangle
                  var__main_i1 = ("0").ToString(cul); 
                  // C2 only counts from 0 to 27 (28 passes) while var__main_i1 carries the same
                  // value as text. Each pass draws one full-width row at y = i1, so rows 0 to 27
                  // are filled.
                  for (double C2 = Double.Parse(var__main_i1, cul), limit3 = 27; C2 <= limit3; C2 += 1) {
                    __main_mainmenu.line(__main_mainmenu.foreGraphics,0,Int32.Parse(var__main_i1, cul),Int32.Parse(var__main_width, cul),Int32.Parse(var__main_i1, cul),Color.FromArgb(10, 32, 96),false,false);
                    var__main_i1 = (double.Parse(var__main_i1, cul) + 1).ToString(cul);
                  }
                  // The text colour is the ARGB integer -1, parsed back and cast for
                  // Color.FromArgb when each heading is drawn.
                  var__main_textcolor = ("-1").ToString(cul);
                  // Only the heading text and its leading-space padding depend on the mode; the
                  // layout below is the same for both.
                  if (LCompareEqual(var__main_extbol, "true"))
                  {
                    var__main_heading = ("  EXTENDED BIORHYTHMS").ToString(cul);
                  }
                  else
                  {
                    var__main_heading = ("            BIORHYTHMS").ToString(cul);
                  };
                  //print heading
                  __main_flib.SetFontStyle(((Control)CEnhancedObject.GetControlStringOrRef("main","MainMenu")),
                  Boolean.Parse("true".ToLower(cul)),Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)));
                  // SetFontStyle turns on its first flag for the MainMenu control just before
                  // drawString and sets all flags back to false right after, so the style applies
                  // only to this heading. The text is size 12 and placed with the coordinates 1,3
                  // and width,27, inside rows 0 to 27.
                  __main_mainmenu.drawString(__main_mainmenu.foreGraphics,var__main_heading,12,1,3,Int32.Parse(var__main_width, cul),27,Color.FromArgb((int)(Double.Parse(var__main_textcolor, cul))));
                  __main_flib.SetFontStyle(((Control)CEnhancedObject.GetControlStringOrRef("main","MainMenu")),
                  Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)));
                  //draw next red rectangle
                  var__main_i1 = ("50").ToString(cul);
                  // Same row fill as above for y = 50 to 68, which is 19 rows; rows 28 to 49 get
                  // no band.
                  for (double C4 = Double.Parse(var__main_i1, cul), limit5 = 68; C4 <= limit5; C4 += 1) {
                    __main_mainmenu.line(__main_mainmenu.foreGraphics,0,Int32.Parse(var__main_i1, cul),Int32.Parse(var__main_width, cul),Int32.Parse(var__main_i1, cul),Color.FromArgb(- 65536),false,false);
                    var__main_i1 = (double.Parse(var__main_i1, cul) + 1).ToString(cul);
                  }
                  //print next heading
                  var__main_textcolor = ("-1").ToString(cul);
                  var__main_heading = ("  Select the desired time period").ToString(cul);
                  __main_flib.SetFontStyle(((Control)CEnhancedObject.GetControlStringOrRef("main","MainMenu")),
                  Boolean.Parse("true".ToLower(cul)),Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)));
                  // The prompt is drawn at size 11 with the coordinates 1,50 and width,68 over the
                  // 50-to-68 band, again with the style flag set only for this call.
                  __main_mainmenu.drawString(__main_mainmenu.foreGraphics,var__main_heading,11,1,50,Int32.Parse(var__main_width, cul),68,Color.FromArgb((int)(Double.Parse(var__main_textcolor, cul))));
                  __main_flib.SetFontStyle(((Control)CEnhancedObject.GetControlStringOrRef("main","MainMenu")),
                  Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)));
                return "";
            }
            catch (Exception exc1)
            {
				ShowError(exc1,"_main_drawheadingmain");
				return "";
            }
        }

        /// <summary>
        /// Loads saved profile values into the input form. After showing __main_finsert's
        /// foreground layer, it reads prfl.tpv from b4pdir one line at a time; if the file is
        /// absent, no field is touched.
        /// </summary>
        private string __main_drawinsertsettings() {
            // The last line only sets the checkbox and leaves the field var__main_extbol unchanged.
            string var__main_nameline, var__main_hourline, var__main_diffline, var__main_sexline, var__main_resline, var__main_pobline, var__main_extline;
            var__main_nameline = ""; var__main_hourline = ""; var__main_diffline = ""; var__main_sexline = ""; var__main_resline = ""; var__main_pobline = "";
            var__main_extline = "";
            try {
                
                  __main_finsert.ForeLayer = Boolean.Parse("true".ToLower(cul));
                  __main_finsert.show();
                  // File.Exists gives a bool whose text "True" or "False" is lowered and compared
                  // with "true".
                  if ((System.IO.File.Exists(System.IO.Path.Combine(b4pdir,"prfl.tpv"))).ToString(cul).ToLower(cul) == ("true"))
                  {
                    // The reader is opened as UTF-8 and kept in htStreams under "_main_filin". It
                    // is read in fixed order: __main_uname, __main_calendar2 as ticks, __main_tob,
                    // __main_tdiff, __main_tsex, __main_ures, __main_upob, and finally
                    // __main_extornot.
                    htStreams.Add("_main_filin",new CStreamReader(System.IO.Path.Combine(b4pdir,"prfl.tpv"),System.Text.Encoding.UTF8));
                    // A missing line puts the text "@eof@" into a text field instead of null, so a
                    // short file still fills the text boxes.
                    __main_uname.Text = ((var__main_nameline = ((System.IO.StreamReader)htStreams[("_main_filin")]).ReadLine()) == null ? "@eof@" : var__main_nameline);
                    // The second line must be a tick count. If it is missing, Double.Parse
                    // receives null and throws, and no later field is read.
                    __main_calendar2.Value = new System.DateTime((long)Double.Parse(((System.IO.StreamReader)htStreams[("_main_filin")]).ReadLine(), cul));
                    __main_tob.Text = ((var__main_hourline = ((System.IO.StreamReader)htStreams[("_main_filin")]).ReadLine()) == null ? "@eof@" : var__main_hourline);
                    __main_tdiff.Text = ((var__main_diffline = ((System.IO.StreamReader)htStreams[("_main_filin")]).ReadLine()) == null ? "@eof@" : var__main_diffline);
                    __main_tsex.Text = ((var__main_sexline = ((System.IO.StreamReader)htStreams[("_main_filin")]).ReadLine()) == null ? "@eof@" : var__main_sexline);
                    __main_ures.Text = ((var__main_resline = ((System.IO.StreamReader)htStreams[("_main_filin")]).ReadLine()) == null ? "@eof@" : var__main_resline);
                    __main_upob.Text = ((var__main_pobline = ((System.IO.StreamReader)htStreams[("_main_filin")]).ReadLine()) == null ? "@eof@" : var__main_pobline);
                    // After lowering, Boolean.Parse accepts only "true" or "false", so "@eof@" or
                    // any other text throws into the catch and the box keeps its state.
                    __main_extornot.Checked = Boolean.Parse(((var__main_extline = ((System.IO.StreamReader)htStreams[("_main_filin")]).ReadLine()) == null ? "@eof@" : var__main_extline).ToLower(cul));
                    // Closing the reader and removing its key on success lets the next call add
                    // "_main_filin" again; System.GC.Collect then forces a full collection.
                    if (htStreams.Contains("_main_filin"))
                    {
                      ((IStream)htStreams[("_main_filin")]).Close();
                      htStreams.Remove("_main_filin");
                      System.GC.Collect();
                    };
                  };
                return "";
            }
            catch (Exception exc1)
            {
				// A read that throws leaves the reader open: it is closed and removed here, so the
				// next load can add "_main_filin" again.
				if (htStreams.Contains("_main_filin")) { ((IStream)htStreams[("_main_filin")]).Close(); htStreams.Remove("_main_filin"); }
				ShowError(exc1,"_main_drawinsertsettings");
				return "";
            }
        }

        /// <summary>
        /// Draws the same sequence as __main_drawheadingmain, but on __main_fselbior. The second
        /// band and its prompt move to rows 135 to 153, and var__main_dwmy chooses the prompt text.
        /// </summary>
        private string __main_drawheadingfselbior() {
            string var__main_transcolor, var__main_height, var__main_i1, var__main_textcolor, var__main_heading, var__main_columnheading, var__main_width;
            var__main_transcolor = ""; var__main_height = ""; var__main_i1 = ""; var__main_textcolor = ""; var__main_heading = ""; var__main_columnheading = ""; var__main_width = "";
            try {
                
                  var__main_transcolor = Color.FromArgb(0,128, 255).ToArgb().ToString(cul);
                  transColor = Color.FromArgb((int)Double.Parse(var__main_transcolor, cul));
                  foreBrush.Color = transColor;
                  __main_fselbior.ForeLayer = Boolean.Parse("true".ToLower(cul));
                  __main_fselbior.show();
                  var__main_width = ((Screen.PrimaryScreen.Bounds.Width) / fixX).ToString(cul); 
                  var__main_height = (((Screen.PrimaryScreen.Bounds.Height) - (52) * scaleY) / fixY).ToString(cul);
                  __main_fselbior.line(__main_fselbior.foreGraphics,0,0,Int32.Parse(var__main_width, cul),(int)Double.Parse(var__main_height, cul),transColor,true,true);
                  //draw blue rectangle
                  var__main_i1 = ("0").ToString(cul);
                  for (double C2 = Double.Parse(var__main_i1, cul), limit3 = 27; C2 <= limit3; C2 += 1) {
                    __main_fselbior.line(__main_fselbior.foreGraphics,0,Int32.Parse(var__main_i1, cul),Int32.Parse(var__main_width, cul),Int32.Parse(var__main_i1, cul),Color.FromArgb(10, 32, 96),false,false);
                    var__main_i1 = (double.Parse(var__main_i1, cul) + 1).ToString(cul);
                  }
                  var__main_textcolor = ("-1").ToString(cul);
                  if (LCompareEqual(var__main_extbol, "true"))
                  {
                    var__main_heading = ("  EXTENDED BIORHYTHMS").ToString(cul);
                  }
                  else
                  {
                    var__main_heading = ("            BIORHYTHMS").ToString(cul);
                  };
                  //print heading
                  __main_flib.SetFontStyle(((Control)CEnhancedObject.GetControlStringOrRef("main","FselBior"))
                  ,Boolean.Parse("true".ToLower(cul)),Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)));
                  __main_fselbior.drawString(__main_fselbior.foreGraphics,var__main_heading,12,1,3,Int32.Parse(var__main_width, cul),27,Color.FromArgb((int)(Double.Parse(var__main_textcolor, cul))));
                  __main_flib.SetFontStyle(((Control)CEnhancedObject.GetControlStringOrRef("main","FselBior"))
                  ,Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)));
                  //draw next rectangle
                  switch (var__main_dwmy) {
                    // Any var__main_dwmy value other than "1" to "4" keeps the empty heading, so
                    // the band below is drawn with no text.
                    default: break;
                    case ("1"): 
                        var__main_columnheading = ("           Select the desired date").ToString(cul);
                        break;
                    case ("2"): 
                        var__main_columnheading = ("  Select any date of the desired week").ToString(cul);
                        break;
                    case ("3"): 
                        var__main_columnheading = (" Select any date of the desired month").ToString(cul);
                        break;
                    case ("4"): 
                        var__main_columnheading = ("   Select any date of the desired year").ToString(cul);
                        break;
                  };
                  var__main_i1 = ("135").ToString(cul);
                  // Fills 19 rows, y = 135 to 153, with the same colour value as the second band
                  // of the main menu heading.
                  for (double C4 = Double.Parse(var__main_i1, cul), limit5 = 153; C4 <= limit5; C4 += 1) {
                    __main_fselbior.line(__main_fselbior.foreGraphics,0,Int32.Parse(var__main_i1, cul),Int32.Parse(var__main_width, cul),Int32.Parse(var__main_i1, cul),Color.FromArgb(- 65536),false,false);
                    var__main_i1 = (double.Parse(var__main_i1, cul) + 1).ToString(cul);
                  }
                  //print next heading
                  var__main_textcolor = ("-1").ToString(cul);
                  __main_flib.SetFontStyle(((Control)CEnhancedObject.GetControlStringOrRef("main","FselBior")),
                  Boolean.Parse("true".ToLower(cul)),Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)));
                  // The prompt uses size 9, smaller than the main menu prompt's 11, and is placed
                  // at 1,136 to width,153 over this band.
                  __main_fselbior.drawString(__main_fselbior.foreGraphics,var__main_columnheading,9,1,136,Int32.Parse(var__main_width, cul),153,Color.FromArgb((int)(Double.Parse(var__main_textcolor, cul))));
                  __main_flib.SetFontStyle(((Control)CEnhancedObject.GetControlStringOrRef("main","FselBior")),
                  Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)),Boolean.Parse("false".ToLower(cul)));
                return "";
            }
            catch (Exception exc1)
            {
				ShowError(exc1,"_main_drawheadingfselbior");
				return "";
            }
        }
        
        /// <summary>
        /// Lays out the four bars around a centre line. The usable height between
        /// var__main_bartopoffset and var__main_barbotoffset is halved, so a value of ±100 reaches
        /// exactly to that edge. Example: height 700 with offsets 50 and 50 gives halfheight 300; a
        /// +100 bar then runs from 350 up to 50, and a −100 bar runs down to 650.
        /// </summary>
        private string __main_drawbiors(string var__main_physical,string var__main_emotional,string var__main_intellectual,string var__main_intuitional) {
            string var__main_width, var__main_height, var__main_barwidth, var__main_topoffset, var__main_halfheight, var__main_bottomoffset;
            var__main_width = ""; var__main_height = ""; var__main_barwidth = ""; var__main_topoffset = ""; var__main_halfheight = ""; 
            var__main_bottomoffset = "";
            try {
                
                  var__main_width = ((Screen.PrimaryScreen.Bounds.Width) / fixX).ToString(cul);
                  var__main_height = (((Screen.PrimaryScreen.Bounds.Height) - (52) * scaleY) / fixY).ToString(cul);
                  // Example: width 900 gives bars 100 wide. Width 1000 gives 111, so bar 4 ends at
                  // 8·111 = 888 and 112 is left on the right.
                  var__main_barwidth = (Math.Floor(((Double.Parse(var__main_width, cul)) / 9))).ToString(cul);
                  var__main_topoffset = ((var__main_bartopoffset)).ToString(cul);
                  var__main_bottomoffset = ((var__main_barbotoffset)).ToString(cul);
                  var__main_halfheight = ((((Double.Parse(var__main_height, cul)) - (var__main_topoffset == "" ? 0d : Double.Parse(var__main_topoffset, cul)) - (var__main_bottomoffset == "" ? 0d : Double.Parse(var__main_bottomoffset, cul))) / 2D)).ToString(cul);
                  // The colours are passed as ARGB integers in text form and turned back into
                  // colours inside __main_drawbar. The bar number also sets the bar's slot and its
                  // label in var__main_strbio.
                  __main_drawbar(("1"),var__main_physical,Color.FromArgb(255,235,0).ToArgb().ToString(cul),var__main_barwidth,var__main_halfheight,var__main_topoffset);
                  __main_drawbar(("2"),var__main_emotional,("-16776961"),var__main_barwidth,var__main_halfheight,var__main_topoffset);
                  __main_drawbar(("3"),var__main_intellectual,("-16743936"),var__main_barwidth,var__main_halfheight,var__main_topoffset);
                  __main_drawbar(("4"),var__main_intuitional,Color.FromArgb(255,0,255).ToArgb().ToString(cul),var__main_barwidth,var__main_halfheight,var__main_topoffset);
                  // halfheight is moved down by the top offset to become the centre-line y (300 +
                  // 50 = 350 in the example), the same offset_y every bar grows from. The line is
                  // drawn after the bars, so it lies over them.
                  var__main_halfheight = ((Double.Parse(var__main_halfheight, cul)) + (var__main_topoffset == "" ? 0d : Double.Parse(var__main_topoffset, cul))).ToString(cul);
                  __main_frythms.line(__main_frythms.foreGraphics,0,(int)Double.Parse(var__main_halfheight, cul),Int32.Parse(var__main_width, cul),(int)Double.Parse(var__main_halfheight, cul),Color.FromArgb(0,0,0),false,false);
                return "";
            }
            catch (Exception exc1)
            {
				ShowError(exc1,"_main_drawbiors");
				return "";
            }
        }
        
/* Calc the InfraDian function */
        private string __main_calcinfradian(ref string var__main_infrarythm,string var__main_counter,string var__main_rythm,string var__main_delday,string var__main_addday) {
            // Returns its result through var__main_infrarythm and gives back an empty string. The
            // counter is reduced modulo var__main_rythm, the phase counter/rythm − delday/rythm +
            // addday/rythm goes into sin(2π·phase), and the result is scaled by 100 to give −100
            // to 100 for __main_drawbar. Example: counter 10000, rythm 23, no shifts: 10000 mod 23
            // = 18, 18/23 ≈ 0.783, sin ≈ −0.979, result ≈ −97.9.
            string var__main_fix_counter, var__main_fix_cd, var__main_fix_ca;
            var__main_fix_counter = ""; var__main_fix_cd = ""; var__main_fix_ca = "";
            try {
                
                  // An empty or zero rythm makes these divisions and the modulo give NaN or
                  // infinity without throwing, and the final value becomes NaN text.
                  var__main_fix_cd = ((var__main_delday == "" ? 0d : Double.Parse(var__main_delday, cul)) / (var__main_rythm == "" ? 0d : Double.Parse(var__main_rythm, cul))).ToString(cul);
                  var__main_fix_ca = ((var__main_addday == "" ? 0d : Double.Parse(var__main_addday, cul)) / (var__main_rythm == "" ? 0d : Double.Parse(var__main_rythm, cul))).ToString(cul);
                  var__main_fix_counter = ((var__main_counter == "" ? 0d : Double.Parse(var__main_counter, cul)) % (var__main_rythm == "" ? 0d : Double.Parse(var__main_rythm, cul))).ToString(cul);
                  // 6.283185306 is 2π to ten digits. Because the counter was already taken modulo
                  // rythm, the angle stays within one turn plus the two shifts.
                  var__main_infrarythm = (Math.Sin(6.283185306 * ((Double.Parse(var__main_fix_counter, cul)) / (var__main_rythm == "" ? 0d : Double.Parse(var__main_rythm, cul)) - (Double.Parse(var__main_fix_cd, cul)) + (Double.Parse(var__main_fix_ca, cul))))).ToString(cul);
                  var__main_infrarythm = ((Double.Parse(var__main_infrarythm, cul)) * 100).ToString(cul);
                return "";
            }
            catch (Exception exc1)
            {
				ShowError(exc1,"_main_calcinfradian");
				return "";
            }
        }

/* Calc the CircaDian function */
        private string __main_calccircadian(string var__main_addday) {
            // Returns sin(2π·addday + shift) as text, ranging from −1 to 1, without the ×100
            // scaling of the infradian value. When var__main_mf equals "2", the phase shifts by
            // −π/2. Example: addday 0.25 gives 1 with no shift and about 0 with the shift.
            string var__main_shift, var__main_circadian;
            var__main_shift = ""; var__main_circadian = "";
            try {
                
                  if (LCompareEqual(var__main_mf, "2"))
                  {
                    var__main_shift = ((-1.5707963265)).ToString(cul);
                  }
                  else
                  {
                    var__main_shift = ("0").ToString(cul);
                  };
                  // An empty addday counts as 0, which gives sin(0) = 0, or −1 when mf is "2".
                  var__main_circadian = (Math.Sin(6.283185306 * (var__main_addday == "" ? 0d : Double.Parse(var__main_addday, cul)) + (Double.Parse(var__main_shift, cul)))).ToString(cul);
                return var__main_circadian;
            }
            catch (Exception exc1)
            {
				ShowError(exc1,"_main_calccircadian");
				return "";
            }
        }
        
/* Calc the UltraDian function */
        private string __main_calcultradian(string var__main_addday) {
            // Works like __main_calccircadian but with 11 cycles per unit of addday, and the
            // default shift is π instead of 0; with mf "2" both methods use −π/2. At addday 0 the
            // default gives sin(3.141592653), a tiny positive number rather than exactly 0,
            // because π is cut off at ten digits.
            string var__main_shift, var__main_ultradian;
            var__main_shift = ""; var__main_ultradian = "";
            try {
                
                  if (LCompareEqual(var__main_mf, "2"))
                  {
                    var__main_shift = ((-1.5707963265)).ToString(cul);
                  }
                  else
                  {
                    var__main_shift = ("3.141592653").ToString(cul);
                  };
                  var__main_ultradian = (Math.Sin(6.283185306 * (var__main_addday == "" ? 0d : Double.Parse(var__main_addday, cul)) * 11 + (Double.Parse(var__main_shift, cul)))).ToString(cul);
                return var__main_ultradian;
            }
            catch (Exception exc1)
            {
				ShowError(exc1,"_main_calcultradian");
				return "";
            }
        }


        /// <summary>
        /// Draws one signed bar and its two labels on __main_frythms. The bar spans x from
        /// barwidth·(2·bnum−1) to barwidth·2·bnum, so with width 100 bar 1 covers 100 to 200 and
        /// bar 4 covers 700 to 800, with a one-bar gap between bars. var__main_bior is a percentage
        /// of var__main_maxbarheight, measured from the centre line at maxbarheight + topoffset.
        /// </summary>
        private string __main_drawbar(string var__main_bnum,string var__main_bior,string var__main_bcolour,string var__main_barwidth,string var__main_maxbarheight,string var__main_topoffset) {
            string var__main_x, var__main_maxbarwidth, var__main_bh, var__main_offset_y, var__main_offsetyneg, var__main_i1;
            string doformat1, doformat2, var__main_text, var__main_blackcolour;
            var__main_x = ""; var__main_maxbarwidth = ""; var__main_bh = ""; var__main_offset_y = ""; var__main_offsetyneg = ""; 
            var__main_i1 = "";
            doformat1 = ""; doformat2 = ""; var__main_text = ""; var__main_blackcolour = "";
            
            try {
                  var__main_x = ((var__main_barwidth == "" ? 0d : Double.Parse(var__main_barwidth, cul)) * ((var__main_bnum == "" ? 0d : Double.Parse(var__main_bnum, cul)) * 2 - 1)).ToString(cul);
                  var__main_maxbarwidth = ((var__main_barwidth == "" ? 0d : Double.Parse(var__main_barwidth, cul)) * (var__main_bnum == "" ? 0d : Double.Parse(var__main_bnum, cul)) * 2).ToString(cul);
                  // Bar height is floor(bior·maxbarheight/100). Floor rounds negatives away from
                  // zero: −33.3% of 300 gives −99.9 → −100, while 33.3% gives 99.
                  var__main_bh = (Math.Floor((Double)((var__main_bior == "" ? 0d : Double.Parse(var__main_bior, cul)) * (var__main_maxbarheight == "" ? 0d : Double.Parse(var__main_maxbarheight, cul)) / 100))).ToString(cul);
                  var__main_offset_y = ((var__main_maxbarheight == "" ? 0d : Double.Parse(var__main_maxbarheight, cul)) + (var__main_topoffset == "" ? 0d : Double.Parse(var__main_topoffset, cul))).ToString(cul);
                  // offsetyneg = offset_y − bh is the bar's far end. With centre 350 and bh 150
                  // the bar runs up to 200, and with bh −150 it runs down to 500, since y grows
                  // downward.
                  var__main_offsetyneg = (((Double.Parse(var__main_bh, cul)) * -1) + (Double.Parse(var__main_offset_y, cul))).ToString(cul);
                  var__main_i1 = var__main_x; 
                  // Draws one vertical line per x from x to maxbarwidth inclusive, so a bar 100
                  // wide takes 101 lines. C5 only counts the passes while var__main_i1 carries the
                  // x value.
                  for (double C5 = double.Parse(var__main_i1, cul), limit6 = double.Parse(var__main_maxbarwidth, cul); C5 <= limit6; C5 += 1) {
                    __main_frythms.line(__main_frythms.foreGraphics,(int)Double.Parse(var__main_i1, cul),(int)Double.Parse(var__main_offset_y, cul),(int)Double.Parse(var__main_i1, cul),(int)Double.Parse(var__main_offsetyneg, cul),Color.FromArgb((int)(var__main_bcolour == "" ? 0d : Double.Parse(var__main_bcolour, cul))),false,false);
                    var__main_i1 = (double.Parse(var__main_i1, cul) + 1).ToString(cul);
                  }
                  var__main_blackcolour = Color.FromArgb(0,0, 0).ToArgb().ToString(cul);
                  // The value label sits 15 above the top of a positive bar, or 1 below the end of
                  // a zero or negative bar, in a box 14 high.
                  if ((var__main_bior == "" ? 0d : Double.Parse(var__main_bior, cul)) > 0)
                  {
                    var__main_offsetyneg = ((Double.Parse(var__main_offsetyneg, cul)) - 15).ToString(cul);
                  }
                  else
                  {
                    var__main_offsetyneg = ((Double.Parse(var__main_offsetyneg, cul)) + 1).ToString(cul);
                  };
                  doformat1 = ("P1").ToLower(cul);
                  doformat2 = ("F1").ToLower(cul);
                  // The value is rounded to one decimal by formatting with "f1" and parsing it
                  // back, then divided by 100 and formatted with "p1", which multiplies by 100
                  // again. The lowercase specifiers behave like the uppercase ones. Example: 49.97
                  // becomes "50.0", then 0.5, and displays as 50.0 with the culture's percent
                  // sign.
                  var__main_text = (Double.Parse((var__main_bior == "" ? 0d : Double.Parse(var__main_bior, cul)).ToString(doformat2, cul), cul) / 100D).ToString(doformat1, cul);
                  // maxbarwidth is reused as the right edge of the label box, x + 2·barwidth, so
                  // the text can run one bar width past the bar into the following gap.
                  var__main_maxbarwidth = ((Double.Parse(var__main_x, cul)) + 2 * (var__main_barwidth == "" ? 0d : Double.Parse(var__main_barwidth, cul))).ToString(cul);
                  __main_frythms.drawString(__main_frythms.foreGraphics,var__main_text,(var__main_fontsize == "" ? 0d : Double.Parse(var__main_fontsize, cul)),(int)Double.Parse(var__main_x, cul),(int)Double.Parse(var__main_offsetyneg, cul),(int)Double.Parse(var__main_maxbarwidth, cul),(int)(Double.Parse(var__main_offsetyneg, cul) + 14),Color.FromArgb((int)(Double.Parse(var__main_blackcolour, cul))));
                  // The name label goes on the opposite side of the centre line from the bar: 15
                  // above it for a zero or negative bar, and 1 below it for a positive one.
                  var__main_offsetyneg = ((Double.Parse(var__main_offset_y, cul)) - 15).ToString(cul);
                  if ((var__main_bior == "" ? 0d : Double.Parse(var__main_bior, cul)) > 0)
                  {
                    var__main_offsetyneg = ((Double.Parse(var__main_offset_y, cul)) + 1).ToString(cul);
                  };
                  // var__main_strbio is indexed directly by the bar number 1 to 4, and a null
                  // entry prints as empty text.
                  __main_frythms.drawString(__main_frythms.foreGraphics,(var__main_strbio[((int)(var__main_bnum == "" ? 0d : Double.Parse(var__main_bnum, cul)))] ?? ""),(var__main_fontsize == "" ? 0d : Double.Parse(var__main_fontsize, cul)),(int)Double.Parse(var__main_x, cul),(int)Double.Parse(var__main_offsetyneg, cul),(int)Double.Parse(var__main_maxbarwidth, cul),(int)(Double.Parse(var__main_offsetyneg, cul) + 14),Color.FromArgb((int)(Double.Parse(var__main_blackcolour, cul))));
                return "";
            }
            catch (Exception exc1)
            {
				ShowError(exc1,"_main_drawbar");
				return "";
            }
        }
        
        
        /// <summary>
        /// Builds month/day/year text with month and day padded to two digits, parses it with
        /// Other.DateTimeParse and dateFormat, and returns that result plus var__main_addticks as
        /// number text. Example: monthx "3" and dayx "7" give "03/07/" followed by yearx.
        /// </summary>
        private string __main_mydateadd(string var__main_addticks,string var__main_yearx,string var__main_monthx,string var__main_dayx) {
            string var__main_day, var__main_month, var__main_mydateadd;
            var__main_day = ""; var__main_month = ""; var__main_mydateadd = "";
            try {
                
                  var__main_day = (var__main_dayx);
                  var__main_month = (var__main_monthx);
                  // The padding checks only the numeric value, so "3" becomes "03", while "03"
                  // would become "003" and an empty month becomes "0".
                  if ((var__main_monthx == "" ? 0d : Double.Parse(var__main_monthx, cul)) < 10)
                  {
                    var__main_month = ("0" + (var__main_monthx));
                  };
                  if ((var__main_dayx == "" ? 0d : Double.Parse(var__main_dayx, cul)) < 10)
                  {
                    var__main_day = ("0" + (var__main_dayx));
                  };
                  // The parse result is turned into text and read back with Double.Parse, so
                  // whatever Other.DateTimeParse returns must print as a plain number for the
                  // addition below.
                  var__main_mydateadd = (Other.DateTimeParse((var__main_month + "/" + var__main_day + "/" + var__main_yearx), dateFormat)).ToString(cul);
                  var__main_mydateadd = ((Double.Parse(var__main_mydateadd, cul)) + (var__main_addticks == "" ? 0d : Double.Parse(var__main_addticks, cul))).ToString(cul);
                  var__main_mydateadd = ((Double.Parse(var__main_mydateadd, cul))).ToString(cul);
                return var__main_mydateadd;
            }
            catch (Exception exc1)
            {
				ShowError(exc1,"_main_mydateadd");
				return "";
            }
        }
        
        /// <summary>
        /// Draws the current values at once, then arms __main_refresht with 60000 ms, so
        /// __main_refresht_tick repeats the same drawing once a minute.
        /// </summary>
        private string __main_currythms_click() {
            try {
                
                  __main_currentbiors();
                  __main_refresht.Interval = 60000;
                  __main_refresht.Enabled = Boolean.Parse("true".ToLower(cul));
                return "";
            }
            catch (Exception exc1)
            {
				ShowError(exc1,"_main_currythms_click");
				return "";
            }
        }

        /// <summary>
        /// Each timer tick calls __main_currentbiors, the same routine the button uses, so both
        /// paths produce the same drawing.
        /// </summary>
        private string __main_refresht_tick() {
            try {
                
                  __main_currentbiors();
                return "";
            }
            catch (Exception exc1)
            {
				ShowError(exc1,"_main_refresht_tick");
				return "";
            }
        } 

        /// <summary>
        /// Sets var__main_ident to the label for the current mode, then calls __main_drawheading
        /// and __main_drawdwmybior with "23". The four single-rhythm handlers differ only in this
        /// label and in the number passed.
        /// </summary>
        private string __main_physical_click() {
            try {
                
                  if (LCompareEqual(var__main_extbol, "true"))
                  {
                    var__main_ident = ("E-Physical").ToString(cul);
                  }
                  else
                  {
                    var__main_ident = ("Physical").ToString(cul);
                  };
                  __main_drawheading();
                  __main_drawdwmybior(("23"));
                return "";
            }
            catch (Exception exc1)
            {
				ShowError(exc1,"_main_physical_click");
				return "";
            }
        }

        private string __main_emotional_click() {
            try {
                
                  if (LCompareEqual(var__main_extbol, "true"))
                  {
                    var__main_ident = ("E-Emotional").ToString(cul);
                  }
                  else
                  {
                    var__main_ident = ("Emotional").ToString(cul);
                  };
                  __main_drawheading();
                  __main_drawdwmybior(("28"));
                return "";
            }
            catch (Exception exc1)
            {
				ShowError(exc1,"_main_emotional_click");
				return "";
            }
        }

        private string __main_intellectual_click() {
            try {
                
                  if (LCompareEqual(var__main_extbol, "true"))
                  {
                    var__main_ident = ("E-Intellectual").ToString(cul);
                  }
                  else
                  {
                    var__main_ident = ("Intellectual").ToString(cul);
                  };
                  __main_drawheading();
                  __main_drawdwmybior(("33"));
                return "";
            }
            catch (Exception exc1)
            {
				ShowError(exc1,"_main_intellectual_click");
				return "";
            }
        }

        private string __main_intuitional_click() {
            try {
                
                  if (LCompareEqual(var__main_extbol, "true"))
                  {
                    var__main_ident = ("E-Intuitional").ToString(cul);
                  }
                  else
                  {
                    var__main_ident = ("Intuitional").ToString(cul);
                  };
                  __main_drawheading();
                  __main_drawdwmybior(("38"));
                return "";
            }
            catch (Exception exc1)
            {
				ShowError(exc1,"_main_intuitional_click");
				return "";
            }
        }

        /// <summary>
        /// Sets one heading, then calls __main_drawdwmybior with all four values used by the
        /// single-rhythm handlers, in button order, without redrawing the heading between them.
        /// </summary>
        private string __main_allrythms_click() {
            try {
                
                  if (LCompareEqual(var__main_extbol, "true"))
                  {
                    var__main_ident = ("E-Biorhythms").ToString(cul);
                  }
                  else
                  {
                    var__main_ident = ("Biorhythms").ToString(cul);
                  };
                  __main_drawheading();
                  __main_drawdwmybior(("23"));
                  __main_drawdwmybior(("28"));
                  __main_drawdwmybior(("33"));
                  __main_drawdwmybior(("38"));
                return "";
            }
            catch (Exception exc1)
            {
				ShowError(exc1,"_main_allrythms_click");
				return "";
            }
        }

        
        /// <summary>
        /// Stores the picked date as day, month and year strings.
        /// </summary>
        private string __main_calendar1_valuechanged() {
            // Day and month are stored unpadded in cul format, e.g. day 7 gives "7";
            // __main_mydateadd's padding turns such values into two digits.
            try {
                
                  var__main_dayg = __main_calendar1.Value.Day.ToString(cul);
                  var__main_monthg = __main_calendar1.Value.Month.ToString(cul);
                  var__main_yearg = __main_calendar1.Value.Year.ToString(cul);
                return "";
            }
            catch (Exception exc1)
            {
				ShowError(exc1,"_main_calendar1_valuechanged");
				return "";
            }
        }
    }
}
