/*
 * Drives FInsert in a running program. Pressing OK writes prfl.tpv, Settings reads a profile back
 * into the form, and bad hour, difference or sex text is refused. Continue turns the profile into
 * birth fields and the extended menu. Each test starts with its own profile file or none.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Dbasic.Tests {
	public class ProfileTests {
		static readonly string Birth = new DateTime(1987, 8, 15).Ticks.ToString();

		/// <summary>
		/// Hour, difference and sex are set as text, so values outside the lists can be tried.
		/// </summary>
		static void Fill(RunningProgram p, string hour, string difference, string sex) {
			p.Do(() => {
				p.Get<TextBox>("UName").Text = "Jennifer Smith";
				p.Get<DateTimePicker>("Calendar2").Value = new DateTime(1987, 8, 15);
				p.Get<ComboBox>("ToB").Text = hour;
				p.Get<ComboBox>("TDiff").Text = difference;
				p.Get<ComboBox>("TSex").Text = sex;
				p.Get<TextBox>("URes").Text = "Liverpool Street";
				p.Get<TextBox>("UPoB").Text = "Aberdeen";
				p.Get<CheckBox>("ExtOrNot").Checked = true;
			});
		}

		[Fact]
		public void SettingsSavesTheProfileLineByLineAndShowsItAgain() {
			string[] saved;
			using (RunningProgram p = new RunningProgram()) {
				p.Click("bContinue");
				Assert.True(p.Visible("FInsert"));
				Fill(p, "5", "-2", "F");
				p.Click("buOK");
				Assert.False(p.Visible("FInsert"));
				saved = File.ReadAllLines(RunningProgram.Profile);
				// Only the first word and a space are kept. "Jennifer Smith" is saved as "Jennifer
				// " and "Liverpool Street" as "Liverpool ", while "Aberdeen" stays whole.
				Assert.Equal(new[] { "Jennifer ", Birth, "5", "-2", "F", "Liverpool ", "Aberdeen", "true" }, saved);
				Assert.Equal("DoB: 08/15/1987", p.Field("var__main_dob"));
				// timeb is the hour plus the difference: 5 + -2 = 3.
				Assert.Equal(new object[] { "1987", "8", "15", "3" }, new[] { p.Field("var__main_byear"), p.Field("var__main_bmonth"), p.Field("var__main_bday"), p.Field("var__main_timeb") });
			}
			using (RunningProgram p = new RunningProgram(saved)) {
				p.Click("bSettings");
				Assert.True(p.Visible("FInsert"));
				Assert.Equal(new object[] { "Jennifer ", new DateTime(1987, 8, 15), "5", "-2", "F", "Liverpool ", "Aberdeen", true }, p.On(() => new object[] {
					p.Get<TextBox>("UName").Text, p.Get<DateTimePicker>("Calendar2").Value, p.Get<ComboBox>("ToB").Text, p.Get<ComboBox>("TDiff").Text,
					p.Get<ComboBox>("TSex").Text, p.Get<TextBox>("URes").Text, p.Get<TextBox>("UPoB").Text, p.Get<CheckBox>("ExtOrNot").Checked }));
			}
			// A profile without its last line fails to show in full, and the reader is let go.
			using (RunningProgram p = new RunningProgram(saved.Take(7).ToArray())) {
				// The missing eighth line brings up the error dialog, which is answered Yes; the
				// first seven lines are already in the form by then.
				p.ClickAndAnswer("bSettings", "Yes");
				Assert.Equal("Aberdeen", p.On(() => p.Get<TextBox>("UPoB").Text));
				p.Do(() => p.Get<Form>("FInsert").Close());
				p.Click("bContinue");
				Assert.True(p.Visible("MainMenu"));
			}
		}

		[Fact]
		public void AWrongHourDifferenceOrSexShowsFWrongAndWritesNothing() {
			using (RunningProgram p = new RunningProgram()) {
				p.Click("bSettings");
				// "24" and "-24" are out of range, "07" is not a listed hour, and the sex is empty
				// or lower case.
				foreach (string[] wrong in new[] { new[] { "24", "0", "M" }, new[] { "07", "0", "M" }, new[] { "5", "-24", "M" }, new[] { "5", "0", "" }, new[] { "5", "0", "m" } }) {
					Fill(p, wrong[0], wrong[1], wrong[2]);
					p.Click("buOK");
					Assert.True(p.Visible("FWrong"), string.Join(" ", wrong));
					Assert.True(p.Visible("FInsert"));
					// The constructor deleted the profile, so its absence shows that nothing was
					// written.
					Assert.False(File.Exists(RunningProgram.Profile));
					p.Do(() => p.Get<Form>("FWrong").Close());
				}
			}
		}

		[Fact]
		public void ContinueTakesTheBirthFromThePickedDateAndShowsTheExtendedMenu() {
			using (RunningProgram p = new RunningProgram(new[] { "Jennifer", Birth, "20", "5", "F", "Liverpool", "Aberdeen", "true" })) {
				p.Click("bContinue");
				Assert.True(p.Visible("MainMenu"));
				// 15 Aug 1987 at hour 20 plus a difference of 5 hours is 16 Aug 1987, 01:00.
				Assert.Equal(new object[] { "1987", "8", "16", "1", "2" }, new[] { p.Field("var__main_byear"), p.Field("var__main_bmonth"), p.Field("var__main_bday"), p.Field("var__main_timeb"), p.Field("var__main_mf") });
				// dob shows the picked date, not the shifted 16 August.
				Assert.Equal(new object[] { "Name: Jennifer", "DoB: 08/15/1987", "Res: Liverpool", "PoB: Aberdeen" }, new[] { p.Field("var__main_name"), p.Field("var__main_dob"), p.Field("var__main_res"), p.Field("var__main_pob") });
				Assert.Equal(new[] { "E-Physical", "E-Emotional", "E-Intellectual", "E-Intuitional", "All E-Biorhythms" },
					p.On(() => new[] { "Physical", "Emotional", "Intellectual", "Intuitional", "AllRythms" }.Select(b => p.Get<Button>(b).Text).ToArray()));
				using (Bitmap menu = p.Layer("MainMenu")) {
					// Rows 1 and 67 lie in MainMenu's top band, and row 67 is red.
					Assert.Equal(Color.FromArgb(10, 32, 96).ToArgb(), menu.GetPixel(2, 1).ToArgb());
					Assert.Equal(Color.Red.ToArgb(), menu.GetPixel(2, 67).ToArgb());
					// "  EXTENDED BIORHYTHMS" starts at the left; "BIORHYTHMS" alone starts past x 60.
					Assert.Contains(Enumerable.Range(1, 60).SelectMany(x => Enumerable.Range(3, 24).Select(y => menu.GetPixel(x, y).ToArgb())), c => c == Color.White.ToArgb());
				}
			}
		}
	}
}
