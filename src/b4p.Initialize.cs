/*
 * Builds the program's user interface in code. Nine full-screen forms are created, each child
 * control gets fixed pixel bounds and is added to its form, and FInsert's combos get their listed
 * values. Reflection then puts every non-null instance field whose name starts with "__main_" into
 * htControls under that field name. GetControlStringOrRef and the tests' Get find controls through
 * that key, built from a lower-cased name. Last, AddRuntimeEvent is called with the same
 * field-name strings, to join each control's event to the sub of the matching name.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Dbasic.EnhancedControls;

namespace Dbasic {
	public partial class b4p {
		/// <summary>
		/// Invariant culture is used here when numbers become combo items. The stubs use it to
		/// lower-case control names, parse dates and pass mouse coordinates, so "-5" or "120" is
		/// the same text on any machine.
		/// </summary>
		public static System.Globalization.CultureInfo cul = System.Globalization.CultureInfo.InvariantCulture;
		public const double scaleY = 1d;
		/// <summary>
		/// Creates the forms and their controls, keeps each in htControls under its field name and
		/// joins the subs to their controls' events. Nothing is drawn where the code draws its bands:
		/// rows 0 to 68 of MainMenu, rows 0 to 27 and 135 to 153 of FSelBior, and all of Frythms.
		/// </summary>
		private void initialize() {
			// Each CEnhancedForm starts at the screen's top-left corner and is sized to the
			// primary screen, so every Bounds below is in screen pixels.
			__main_fwait = new CEnhancedForm(this);
			__main_frythms = new CEnhancedForm(this);
			__main_fselbior = new CEnhancedForm(this);
			__main_calendar1 = new CEnhancedDateTime { Bounds = new Rectangle(20, 60, 200, 24), Format = DateTimePickerFormat.Short, Value = DateTime.Today };
			// FSelBior's cycle buttons form a two-by-two grid. Columns 112 wide at x 5 and x 123
			// leave a 6-pixel gap, and the right column ends at 235. All Biorhythms, 230 wide from
			// x 5, spans both columns below them at y 230.
			__main_allrythms = new CEnhancedButton { Text = "All Biorhythms", Bounds = new Rectangle(5, 230, 230, 30) };
			__main_intuitional = new CEnhancedButton { Text = "Intuitional", Bounds = new Rectangle(123, 195, 112, 30) };
			__main_intellectual = new CEnhancedButton { Text = "Intellectual", Bounds = new Rectangle(5, 195, 112, 30) };
			__main_emotional = new CEnhancedButton { Text = "Emotional", Bounds = new Rectangle(123, 160, 112, 30) };
			__main_physical = new CEnhancedButton { Text = "Physical", Bounds = new Rectangle(5, 160, 112, 30) };
			__main_fselbior.Controls.AddRange(new Control[] { __main_calendar1, __main_allrythms, __main_intuitional, __main_intellectual, __main_emotional, __main_physical });
			__main_mainmenu = new CEnhancedForm(this);
			// MainMenu's period buttons are 30 high and stack 35 pixels apart, leaving 5-pixel
			// gaps: Current 80, Day 115, Week 150, Month 185, Year 220, all below row 68.
			__main_weekrythms = new CEnhancedButton { Text = "Week", Bounds = new Rectangle(20, 150, 200, 30) };
			__main_yearrythms = new CEnhancedButton { Text = "Year", Bounds = new Rectangle(20, 220, 200, 30) };
			__main_monthrythms = new CEnhancedButton { Text = "Month", Bounds = new Rectangle(20, 185, 200, 30) };
			__main_dayrythms = new CEnhancedButton { Text = "Day", Bounds = new Rectangle(20, 115, 200, 30) };
			__main_refresht = new CEnhancedTimer();
			__main_currythms = new CEnhancedButton { Text = "Current", Bounds = new Rectangle(20, 80, 200, 30) };
			__main_mainmenu.Controls.AddRange(new Control[] { __main_weekrythms, __main_yearrythms, __main_monthrythms, __main_dayrythms, __main_currythms });
			__main_finsert = new CEnhancedForm(this);
			// Labels sit at x 2 on rows 26 pixels apart, from y 7 to 163. Each input sits at x 85,
			// 3 pixels higher than its label; for example, Name's label is at 7 and its box at 4.
			__main_label10 = new CEnhancedLabel { Text = "Birthplace", Bounds = new Rectangle(2, 163, 80, 20) };
			__main_extornot = new CEnhancedCheckBox { Text = "Extended biorhythms", Bounds = new Rectangle(2, 186, 230, 22) };
			__main_label9 = new CEnhancedLabel { Text = "Residence", Bounds = new Rectangle(2, 137, 80, 20) };
			__main_label8 = new CEnhancedLabel { Text = "Sex (M/F)", Bounds = new Rectangle(2, 111, 80, 20) };
			__main_ures = new CEnhancedTextBox { Bounds = new Rectangle(85, 134, 150, 22) };
			__main_label5 = new CEnhancedLabel { Text = "Difference", Bounds = new Rectangle(2, 85, 80, 20) };
			__main_label3 = new CEnhancedLabel { Text = "Hour", Bounds = new Rectangle(2, 59, 80, 20) };
			__main_label2 = new CEnhancedLabel { Text = "Birth date", Bounds = new Rectangle(2, 33, 80, 20) };
			__main_label1 = new CEnhancedLabel { Text = "Name", Bounds = new Rectangle(2, 7, 80, 20) };
			__main_buok = new CEnhancedButton { Text = "OK", Bounds = new Rectangle(70, 216, 100, 30) };
			__main_upob = new CEnhancedTextBox { Bounds = new Rectangle(85, 160, 150, 22) };
			__main_tsex = new CEnhancedCombo { Bounds = new Rectangle(85, 108, 150, 22) };
			__main_tdiff = new CEnhancedCombo { Bounds = new Rectangle(85, 82, 150, 22) };
			__main_tob = new CEnhancedCombo { Bounds = new Rectangle(85, 56, 150, 22) };
			__main_calendar2 = new CEnhancedDateTime { Bounds = new Rectangle(85, 30, 150, 22), Format = DateTimePickerFormat.Short, Value = DateTime.Today };
			__main_uname = new CEnhancedTextBox { Bounds = new Rectangle(85, 4, 150, 22) };
			__main_finsert.Controls.AddRange(new Control[] { __main_label10, __main_extornot, __main_label9, __main_label8, __main_ures, __main_label5, __main_label3, __main_label2, __main_label1, __main_buok, __main_upob, __main_tsex, __main_tdiff, __main_tob, __main_calendar2, __main_uname });
			// The values that buOK accepts; other text can still be typed.
			for (int i = -23; i <= 23; i++) {
				// Difference gets all 47 values from "-23" to "23", written with a plain hyphen
				// and no leading zeros.
				__main_tdiff.Items.Add(i.ToString(cul));
				// Only "0" to "23" become hours, none with a leading zero; the profile tests
				// expect "07" to be refused.
				if (i >= 0) __main_tob.Items.Add(i.ToString(cul));
			}
			// Sex is offered only in capitals, and lower-case "m" is refused in the profile tests.
			__main_tsex.Items.AddRange(new object[] { "M", "F" });
			__main_ftryunlock = new CEnhancedForm(this);
			__main_label13 = new CEnhancedLabel { Text = "Please unlock the program.", Bounds = new Rectangle(10, 100, 220, 40) };
			__main_ftryunlock.Controls.Add(__main_label13);
			__main_fwrong = new CEnhancedForm(this);
			__main_label7 = new CEnhancedLabel { Text = "Wrong data: the hour must be 0 to 23, the difference -23 to 23 and the sex M or F.", Bounds = new Rectangle(10, 100, 220, 60) };
			__main_fwrong.Controls.Add(__main_label7);
			__main_funlock = new CEnhancedForm(this);
			__main_label11 = new CEnhancedLabel { Text = "Order no.", Bounds = new Rectangle(2, 33, 80, 20) };
			__main_label4 = new CEnhancedLabel { Text = "E-mail", Bounds = new Rectangle(2, 7, 80, 20) };
			__main_ornum = new CEnhancedTextBox { Bounds = new Rectangle(85, 30, 150, 22) };
			__main_emailadd = new CEnhancedTextBox { Bounds = new Rectangle(85, 4, 150, 22) };
			__main_enterbut = new CEnhancedButton { Text = "Enter", Bounds = new Rectangle(70, 90, 100, 30) };
			__main_label6 = new CEnhancedLabel { Text = "Serial", Bounds = new Rectangle(2, 59, 80, 20) };
			__main_sdrg = new CEnhancedTextBox { Bounds = new Rectangle(85, 56, 150, 22) };
			__main_funlock.Controls.AddRange(new Control[] { __main_label11, __main_label4, __main_ornum, __main_emailadd, __main_enterbut, __main_label6, __main_sdrg });
			__main_finitial = new CEnhancedForm(this);
			__main_unlockbut = new CEnhancedButton { Text = "Unlock", Bounds = new Rectangle(20, 160, 200, 36) };
			__main_bcontinue = new CEnhancedButton { Text = "Continue", Bounds = new Rectangle(20, 60, 200, 36) };
			__main_bsettings = new CEnhancedButton { Text = "Settings", Bounds = new Rectangle(20, 110, 200, 36) };
			__main_finitial.Controls.AddRange(new Control[] { __main_unlockbut, __main_bcontinue, __main_bsettings });
			// The "__main_" prefix leaves out the program's variables, whose names start with
			// "var__main_". The null check leaves out any field not made above. The timer is kept
			// too, though it is a component, not a control.
			foreach (FieldInfo f in typeof(b4p).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)) {
				if (f.Name.StartsWith("__main_") && f.GetValue(this) != null) htControls[f.Name] = f.GetValue(this);
			}
			// Each sub name is the field name, an underscore and the event in lower case. For
			// example, "__main_frythms" with "MouseDown" runs "__main_frythms_mousedown", the sub
			// the chart tests' taps reach.
			AddRuntimeEvent("__main_frythms", "MouseDown", "__main_frythms_mousedown");
			AddRuntimeEvent("__main_frythms", "Close", "__main_frythms_close");
			AddRuntimeEvent("__main_fselbior", "Close", "__main_fselbior_close");
			AddRuntimeEvent("__main_calendar1", "ValueChanged", "__main_calendar1_valuechanged");
			AddRuntimeEvent("__main_allrythms", "Click", "__main_allrythms_click");
			AddRuntimeEvent("__main_intuitional", "Click", "__main_intuitional_click");
			AddRuntimeEvent("__main_intellectual", "Click", "__main_intellectual_click");
			AddRuntimeEvent("__main_emotional", "Click", "__main_emotional_click");
			AddRuntimeEvent("__main_physical", "Click", "__main_physical_click");
			// Closing any form but the main one runs its Close sub and then only hides the form,
			// so such a sub can run many times.
			AddRuntimeEvent("__main_mainmenu", "Close", "__main_mainmenu_close");
			AddRuntimeEvent("__main_weekrythms", "Click", "__main_weekrythms_click");
			AddRuntimeEvent("__main_yearrythms", "Click", "__main_yearrythms_click");
			AddRuntimeEvent("__main_monthrythms", "Click", "__main_monthrythms_click");
			AddRuntimeEvent("__main_dayrythms", "Click", "__main_dayrythms_click");
			// The timer is on no form; the chart tests see it on at 60000 ms while Frythms shows
			// current values, and off once Frythms closes.
			AddRuntimeEvent("__main_refresht", "Tick", "__main_refresht_tick");
			AddRuntimeEvent("__main_currythms", "Click", "__main_currythms_click");
			AddRuntimeEvent("__main_finsert", "Close", "__main_finsert_close");
			AddRuntimeEvent("__main_ures", "GotFocus", "__main_ures_gotfocus");
			AddRuntimeEvent("__main_buok", "Click", "__main_buok_click");
			AddRuntimeEvent("__main_upob", "GotFocus", "__main_upob_gotfocus");
			AddRuntimeEvent("__main_uname", "GotFocus", "__main_uname_gotfocus");
			AddRuntimeEvent("__main_ftryunlock", "Close", "__main_ftryunlock_close");
			AddRuntimeEvent("__main_funlock", "Close", "__main_funlock_close");
			AddRuntimeEvent("__main_ornum", "GotFocus", "__main_ornum_gotfocus");
			AddRuntimeEvent("__main_emailadd", "GotFocus", "__main_emailadd_gotfocus");
			AddRuntimeEvent("__main_enterbut", "Click", "__main_enterbut_click");
			AddRuntimeEvent("__main_sdrg", "GotFocus", "__main_sdrg_gotfocus");
			// In the start test FInitial is the main form, so closing it runs this sub and then
			// ends the program.
			AddRuntimeEvent("__main_finitial", "Close", "__main_finitial_close");
			AddRuntimeEvent("__main_unlockbut", "Click", "__main_unlockbut_click");
			AddRuntimeEvent("__main_bcontinue", "Click", "__main_bcontinue_click");
			AddRuntimeEvent("__main_bsettings", "Click", "__main_bsettings_click");
		}
	}
}
