/*
 * xUnit tests that drive the program's forms through a RunningProgram harness, clicking controls
 * by name and reading or changing them inside Do and On. They check that a key typed into FUnlock
 * is written to RunningProgram.Key one field per line and shown again on the next run, with
 * missing lines shown as "@eof@". They also check that focusing a text box turns the input panel
 * on and closing or confirming turns it off, that forms closed by their windows reopen, and that
 * closing MainMenu ends the program.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Xunit;

namespace Dbasic.Tests {
	public class WindowTests {
		/// <summary>
		/// Eight startup values for RunningProgram; the birth date is held as its tick count.
		/// </summary>
		static readonly string[] Profile = { "Jennifer", new DateTime(1987, 8, 15).Ticks.ToString(), "5", "0", "F", "Liverpool", "Aberdeen", "false" };

		static string[] KeyFields(RunningProgram p) {
			// Returns the three key boxes in the same order as the key file's lines.
			return p.On(() => new[] { p.Get<TextBox>("EmailAdd").Text, p.Get<TextBox>("OrNum").Text, p.Get<TextBox>("Sdrg").Text });
		}

		static bool Keyboard(RunningProgram p) {
			// Reads the private inputPanel field by name; its Enabled flag is the keyboard state.
			return ((InputPanel)p.Field("inputPanel")).Enabled;
		}

		[Fact]
		public void AKeyEnteredInFUnlockIsWrittenLineByLineAndComesBack() {
			string[] key = { "jennifer@example.org", "A-1234", "XYZ-99" };
			using (RunningProgram p = new RunningProgram()) {
				p.Click("UnlockBut");
				Assert.True(p.Visible("FUnlock"));
				p.Do(() => {
					p.Get<TextBox>("EmailAdd").Text = key[0];
					p.Get<TextBox>("OrNum").Text = key[1];
					p.Get<TextBox>("Sdrg").Text = key[2];
				});
				p.Click("EnterBut");
				Assert.False(p.Visible("FUnlock"));
				Assert.Equal(key, File.ReadAllLines(RunningProgram.Key));
			}
			using (RunningProgram p = new RunningProgram(key: key)) {
				p.Click("UnlockBut");
				Assert.Equal(key, KeyFields(p));
			}
			// A one-line key file fills the two later boxes with "@eof@".
			using (RunningProgram p = new RunningProgram(key: new[] { key[0] })) {
				p.Click("UnlockBut");
				Assert.Equal(new[] { key[0], "@eof@", "@eof@" }, KeyFields(p));
			}
		}

		[Fact]
		public void FocusingATextBoxTurnsTheKeyboardOnAndOkEnterOrClosingTurnItOff() {
			using (RunningProgram p = new RunningProgram(Profile)) {
				foreach (string[] form in new[] { new[] { "FInsert", "bSettings", "UName", "URes", "UPoB" }, new[] { "FUnlock", "UnlockBut", "EmailAdd", "OrNum", "Sdrg" } }) {
					// box goes from 2 to 4, the three text box names; each round reopens the form
					// because the previous round closed it.
					for (int box = 2; box < 5; box++) {
						p.Click(form[1]);
						Assert.True(p.On(() => p.Get<TextBox>(form[box]).Focus()));
						Assert.True(Keyboard(p), form[box]);
						p.Do(() => p.Get<Form>(form[0]).Close());
						Assert.False(Keyboard(p), form[0]);
					}
				}
				// Closes through the OK or Enter button instead of the window.
				foreach (string[] form in new[] { new[] { "bSettings", "UName", "buOK" }, new[] { "UnlockBut", "Sdrg", "EnterBut" } }) {
					p.Click(form[0]);
					p.Do(() => p.Get<TextBox>(form[1]).Focus());
					Assert.True(Keyboard(p));
					p.Click(form[2]);
					Assert.False(Keyboard(p), form[2]);
				}
			}
		}

		[Fact]
		public void AFormClosedByItsWindowCanBeShownAgain() {
			using (RunningProgram p = new RunningProgram(Profile)) {
				p.Click("bContinue");
				var forms = new[] {
					new { Form = "FInsert", Open = (Action)(() => p.Click("bSettings")) },
					new { Form = "FWrong", Open = (Action)(() => { p.Click("bSettings"); p.Do(() => p.Get<ComboBox>("TSex").Text = ""); p.Click("buOK"); }) },
					new { Form = "FUnlock", Open = (Action)(() => p.Click("UnlockBut")) },
					new { Form = "FSelBior", Open = (Action)(() => p.Click("DayRythms")) },
					new { Form = "Frythms", Open = (Action)(() => p.Click("CurRythms")) },
				};
				foreach (var f in forms) {
					f.Open();
					Assert.True(p.Visible(f.Form), f.Form);
					p.Do(() => p.Get<Form>(f.Form).Close());
					Assert.False(p.Visible(f.Form), f.Form);
					f.Open();
					Assert.True(p.Visible(f.Form), f.Form);
					p.Do(() => p.Get<Form>(f.Form).Close());
				}
				Assert.True(p.Visible("MainMenu"));
				Assert.True(p.Thread.IsAlive);
			}
		}

		[Fact]
		public void ClosingMainMenuEndsTheProgram() {
			using (RunningProgram p = new RunningProgram(Profile)) {
				p.Click("bContinue");
				p.Click("bSettings");
				// MainMenu is closed while FInsert is still open.
				p.Do(() => p.Get<Form>("MainMenu").Close());
				Assert.True(p.Ended());
				Assert.True(p.Main.IsDisposed);
			}
		}
	}
}
