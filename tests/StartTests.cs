/*
 * Checks that the program starts on FInitial, shown as the main form with its three buttons
 * visible, and that closing it ends the program's thread.
 */
using System.Windows.Forms;
using Xunit;

namespace Dbasic.Tests {
	public class StartTests {
		[Fact]
		public void MainShowsFInitialAndClosingItEndsTheProgram() {
			using (RunningProgram p = new RunningProgram()) {
				Assert.Same(p.Get<Form>("FInitial"), p.Main);
				Assert.Equal(new[] { "Continue", "Settings", "Unlock" }, p.On(() => new[] { p.Get<Button>("bContinue").Text, p.Get<Button>("bSettings").Text, p.Get<Button>("UnlockBut").Text }));
				Assert.True(p.On(() => p.Get<Button>("bContinue").Visible && p.Get<Button>("bSettings").Visible && p.Get<Button>("UnlockBut").Visible));
				// Closing the main form runs OnFormClosed, which ends the program.
				p.Do(() => p.Main.Close());
				Assert.True(p.Ended());
			}
		}
	}
}
