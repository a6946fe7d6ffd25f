/*
 * Drives the biorhythm charts in a running program and checks the pixels of each form's drawing
 * layer. Each test starts from a saved profile and clicks Continue to reach MainMenu. It then
 * clicks period and cycle buttons, sets Calendar1 or taps Frythms. Index k pairs a cycle's period
 * in days, its colour and its button name across the three arrays.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Dbasic.Tests {
	public class ChartTests {
		static readonly int[] Periods = { 23, 28, 33, 38 };
		static readonly Color[] Colours = { Color.FromArgb(255, 235, 0), Color.FromArgb(-16776961), Color.FromArgb(-16743936), Color.FromArgb(255, 0, 255) };
		static readonly string[] Cycles = { "Physical", "Emotional", "Intellectual", "Intuitional" };

		/// <summary>
		/// Started with a profile of someone born at midnight, days ago, and through to MainMenu.
		/// </summary>
		static RunningProgram BornDaysAgo(int days) {
			// The lines follow the profile's order: name, birth ticks, hour, difference, sex,
			// residence, birthplace, extended. An hour and difference of 0 put the birth at that
			// day's midnight.
			RunningProgram p = new RunningProgram(new[] { "Jennifer", DateTime.Today.AddDays(-days).Ticks.ToString(), "0", "0", "M", "Liverpool", "Aberdeen", "false" });
			p.Click("bContinue");
			return p;
		}

		/// <summary>
		/// Only rows 56 to 53 above the bottom are searched.
		/// </summary>
		static bool Holds(Bitmap layer, Color colour) {
			for (int y = 56; y < layer.Height - 52; y++)
				for (int x = 0; x < layer.Width; x++)
					if (layer.GetPixel(x, y).ToArgb() == colour.ToArgb()) return true;
			return false;
		}

		/// <summary>
		/// Takes the first match in reading order inside a 60-row, 20-column margin; with no match,
		/// the exception fails the test.
		/// </summary>
		static Point Find(Bitmap layer, Color colour) {
			for (int y = 60; y < layer.Height - 60; y++)
				for (int x = 20; x < layer.Width - 20; x++)
					if (layer.GetPixel(x, y).ToArgb() == colour.ToArgb()) return new Point(x, y);
			throw new Exception("no pixel of " + colour);
		}

		/// <summary>
		/// Calls OnMouseDown by reflection on the program's thread, so the form's override runs the
		/// MouseDown sub with x and y as text.
		/// </summary>
		static void Tap(RunningProgram p, Point at) {
			p.Do(() => typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p.Get<Form>("Frythms"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) }));
		}

		[Fact]
		public void CurrentBarsStandOnTheSideTheirValueSaysAndRefreshUntilFrythmsCloses() {
			// A birth whose four cycles are now clearly above or below zero, some of each.
			int days = 2000;
			// Elapsed days are fractional, counted from the birth midnight to now. For example, at
			// exactly 2000 days and period 23, 2000 / 23 = 86.957, and the sine of 2π × 0.957 is
			// about -0.27.
			Func<int, double> value = period => Math.Sin(2 * Math.PI * (DateTime.Now - DateTime.Today.AddDays(-days)).TotalDays / period);
			while (Periods.Any(d => Math.Abs(value(d)) < 0.25) || Periods.All(d => value(d) > 0) || Periods.All(d => value(d) < 0)) days++;
			using (RunningProgram p = BornDaysAgo(days)) {
				p.Click("CurRythms");
				Assert.True(p.Visible("Frythms"));
				Assert.True(p.On(() => p.Get<Timer>("RefreshT").Enabled && p.Get<Timer>("RefreshT").Interval == 60000));
				for (int pass = 0; pass < 2; pass++) {
					using (Bitmap layer = p.Layer("Frythms")) {
						// Bar k spans x 26 * (2k - 1) to 52k about the baseline at y 155.
						for (int k = 0; k < 4; k++) {
							// For k = 0 the probe is at x 39, and for k = 3 at x 195. A positive
							// value puts the bar above the baseline, so y 147 must have the colour
							// and y 163 must not.
							int x = 26 * (2 * k + 1) + 13, side = value(Periods[k]) > 0 ? -8 : 8;
							Assert.Equal(Colours[k].ToArgb(), layer.GetPixel(x, 155 + side).ToArgb());
							Assert.NotEqual(Colours[k].ToArgb(), layer.GetPixel(x, 155 - side).ToArgb());
						}
					}
					// The timer's tick draws them again on a wiped layer.
					p.Do(() => {
						// Wiping first means the second pass holds only if the tick really redraws
						// the bars.
						p.Get<Dbasic.EnhancedControls.CEnhancedForm>("Frythms").foreGraphics.Clear(Color.White);
						typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(p.Get<Timer>("RefreshT"), new object[] { EventArgs.Empty });
					});
				}
				p.Do(() => p.Get<Form>("Frythms").Close());
				Assert.False(p.Visible("Frythms"));
				Assert.False(p.On(() => p.Get<Timer>("RefreshT").Enabled));
			}
		}

		[Fact]
		public void EachPeriodDrawsItsCycleInItsColourAndAllDrawsTheFour() {
			using (RunningProgram p = BornDaysAgo(5000)) {
				string[] periods = { "DayRythms", "WeekRythms", "MonthRythms", "YearRythms" };
				for (int i = 0; i < 4; i++) {
					p.Click(periods[i]);
					Assert.True(p.Visible("FSelBior"));
					using (Bitmap menu = p.Layer("FSelBior")) Assert.Equal(Color.Red.ToArgb(), menu.GetPixel(2, 150).ToArgb());
					p.Click("AllRythms");
					Assert.True(p.Visible("Frythms"));
					using (Bitmap layer = p.Layer("Frythms")) Assert.All(Colours, c => Assert.True(Holds(layer, c), periods[i] + " " + c));
					// Cycle i is clicked with period i, so each cycle button is tried once, and
					// only its own colour may remain.
					p.Click(Cycles[i]);
					using (Bitmap layer = p.Layer("Frythms"))
						for (int k = 0; k < 4; k++) Assert.True(Holds(layer, Colours[k]) == (k == i), periods[i] + " " + Cycles[i] + " " + Colours[k]);
					p.Do(() => p.Get<Form>("Frythms").Close());
					p.Do(() => p.Get<Form>("FSelBior").Close());
				}
			}
		}

		[Fact]
		public void APickedDateSetsTheDayWeekMonthOrYearThatIsDrawn() {
			using (RunningProgram p = BornDaysAgo(5000)) {
				Func<string, double> field = name => double.Parse((string)p.Field("var__main_" + name), CultureInfo.InvariantCulture);
				// Each step is the period over 240 pixels: a week's 10080 minutes / 240 = 42, and
				// a day's 1440 / 240 = 6.
				var cases = new[] {
					// Wednesday 12 March 2025: the week runs from Sunday the 9th, 42 minutes a pixel.
					new { Period = "WeekRythms", Picked = new DateTime(2025, 3, 12), Start = new DateTime(2025, 3, 9), Step = TimeSpan.FromMinutes(42) },
					new { Period = "DayRythms", Picked = new DateTime(2025, 3, 12), Start = new DateTime(2025, 3, 12), Step = TimeSpan.FromMinutes(6) },
					// February of a leap year has 29 days, and the year 366.
					new { Period = "MonthRythms", Picked = new DateTime(2024, 2, 20), Start = new DateTime(2024, 2, 1), Step = TimeSpan.FromDays(29 / 240d) },
					new { Period = "YearRythms", Picked = new DateTime(2024, 2, 20), Start = new DateTime(2024, 1, 1), Step = TimeSpan.FromDays(366 / 240d) },
					new { Period = "MonthRythms", Picked = new DateTime(2023, 2, 20), Start = new DateTime(2023, 2, 1), Step = TimeSpan.FromDays(28 / 240d) },
				};
				foreach (var c in cases) {
					p.Click(c.Period);
					p.Do(() => p.Get<DateTimePicker>("Calendar1").Value = c.Picked);
					p.Click("Physical");
					Assert.Equal(c.Start.Ticks, field("touchstart"));
					Assert.Equal(c.Step.Ticks, field("touchstep"), 0);
				}
			}
		}

		[Fact]
		public void ATapOnADayCurveWritesTheStripAndATapBesideItOrOnAMonthDoesNot() {
			using (RunningProgram p = BornDaysAgo(5000)) {
				// Pixel (230, 44) keeps the clear colour until a tap on a day curve writes the
				// strip colour there.
				Color strip = Color.FromArgb(253, 253, 2), clear = Color.FromArgb(128, 180, 255);
				p.Click("DayRythms");
				p.Click("Physical");
				using (Bitmap layer = p.Layer("Frythms")) {
					// Both taps are found on the copy taken before either tap.
					Tap(p, Find(layer, clear));
					using (Bitmap after = p.Layer("Frythms")) Assert.Equal(clear.ToArgb(), after.GetPixel(230, 44).ToArgb());
					Tap(p, Find(layer, Colours[0]));
					using (Bitmap after = p.Layer("Frythms")) Assert.Equal(strip.ToArgb(), after.GetPixel(230, 44).ToArgb());
				}
				p.Click("MonthRythms");
				p.Click("Physical");
				using (Bitmap layer = p.Layer("Frythms")) {
					Tap(p, Find(layer, Colours[0]));
					using (Bitmap after = p.Layer("Frythms")) Assert.Equal(clear.ToArgb(), after.GetPixel(230, 44).ToArgb());
				}
			}
		}
	}
}
