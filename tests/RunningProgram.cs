using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Dbasic.EnhancedControls;
using Xunit;

// The running programs share the program's folder and its files.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dbasic.Tests {
	/// <summary>
	/// The program started as Main starts it, on an STA thread of its own, and driven on that
	/// thread; a call that does not come back (an error dialog waits) fails the test.
	/// </summary>
	public sealed class RunningProgram : IDisposable {
		public static readonly string Dir = Path.GetDirectoryName(new Uri(typeof(b4p).Assembly.CodeBase).LocalPath);
		public static readonly string Profile = Path.Combine(Dir, "prfl.tpv");
		public static readonly string Key = Path.Combine(Dir, "key.tpv");
		public readonly Thread Thread;
		public readonly b4p B4p;
		public readonly Form Main;

		/// <summary>
		/// Starts with the given lines in prfl.tpv and key.tpv, or with no such file for null.
		/// </summary>
		public RunningProgram(string[] profile = null, string[] key = null) {
			File.Delete(Profile);
			File.Delete(Key);
			if (profile != null) File.WriteAllLines(Profile, profile);
			if (key != null) File.WriteAllLines(Key, key);
			Thread = new Thread(() => typeof(b4p).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] }));
			Thread.SetApartmentState(ApartmentState.STA);
			Thread.IsBackground = true;
			Thread.Start();
			for (int i = 0; i < 200 && Main == null; i++) {
				Thread.Sleep(50);
				Main = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.IsHandleCreated);
			}
			Assert.NotNull(Main);
			B4p = On(() => (b4p)Thread.GetData(Thread.GetNamedDataSlot("b4p")));
		}

		public T On<T>(Func<T> f) {
			IAsyncResult r = Main.BeginInvoke(f);
			Assert.True(r.AsyncWaitHandle.WaitOne(20000), "the program did not answer");
			return (T)Main.EndInvoke(r);
		}

		public void Do(Action a) {
			On(() => { a(); return 0; });
		}

		/// <summary>
		/// A control or form by its name in the code, such as "Frythms".
		/// </summary>
		public T Get<T>(string name) {
			return (T)B4p.htControls["__main_" + name.ToLower()];
		}

		public void Click(string button) {
			Do(() => Get<Button>(button).PerformClick());
		}

		/// <summary>
		/// Clicks a button whose sub opens ShowError's dialog and answers it with the given button.
		/// </summary>
		public void ClickAndAnswer(string button, string answer) {
			Main.BeginInvoke((Action)(() => Get<Button>(button).PerformClick()));
			Button reply = null;
			for (int i = 0; i < 200 && reply == null; i++) {
				Thread.Sleep(50);
				reply = On(() => Application.OpenForms.Cast<Form>().Where(f => f.Text == "Basic4ppc").SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text == answer));
			}
			Assert.NotNull(reply);
			Do(() => reply.PerformClick());
		}

		public bool Visible(string form) {
			return On(() => Get<Form>(form).Visible);
		}

		/// <summary>
		/// A field of the program, such as "var__main_byear".
		/// </summary>
		public object Field(string name) {
			return On(() => typeof(b4p).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(B4p));
		}

		public Bitmap Layer(string form) {
			return On(() => (Bitmap)Get<CEnhancedForm>(form).foreBitmap.Clone());
		}

		public bool Ended() {
			return Thread.Join(10000);
		}

		public void Dispose() {
			if (!Thread.IsAlive) return;
			try {
				Main.BeginInvoke((Action)(() => Main.Close()));
			} catch (Exception) { }
			Thread.Join(10000);
		}
	}
}
