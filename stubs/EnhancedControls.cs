// Stand-in for the runtime's enhanced controls that the generated code expects: the forms with
// their drawing layer, the controls, the control table and the joining of subs to events.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls {
	public interface IEnhancedControl {
		void AddRunTimeEvent(string eventName, string subName);
	}
	/// <summary>
	/// Controls by their field name, such as "__main_frythms".
	/// </summary>
	public class CHtControls : Hashtable {
	}
	public class CEnhancedObject {
		public Hashtable htShemotAzamim = new Hashtable();
		private b4p b4pObject;
		public CEnhancedObject(b4p b4pObject) {
			this.b4pObject = b4pObject;
		}
		/// <summary>
		/// Module "main" and name "Frythms" give the control kept as "__main_frythms"; a name with no
		/// control gives the name itself.
		/// </summary>
		public object GetControlStringOrRef(string module, string name) {
			return b4pObject.htControls["__" + module + "_" + name.ToLower(b4p.cul)] ?? name;
		}
		public void AddRunTimeEvent(object control, string name, string eventName, string subName) {
			control.GetType().GetEvent(eventName).AddEventHandler(control, (EventHandler)delegate { RunSub(subName); });
		}
		public void RunSub(string subName, params object[] args) {
			typeof(b4p).GetMethod(subName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(b4pObject, args);
		}
	}
	/// <summary>
	/// A form that fills the screen. Closing it runs its close sub and only hides it, so it can be
	/// shown again; closing the main form ends the program.
	/// </summary>
	public class CEnhancedForm : Form, IEnhancedControl {
		private b4p b4pObject;
		private Hashtable subs = new Hashtable();
		private Color foreKey;
		public Bitmap foreBitmap;
		public Graphics foreGraphics;
		public CEnhancedForm(b4p b4pObject) {
			this.b4pObject = b4pObject;
			StartPosition = FormStartPosition.Manual;
			Location = Point.Empty;
			ClientSize = Screen.PrimaryScreen.Bounds.Size;
			DoubleBuffered = true;
		}
		/// <summary>
		/// Forms take "Close" and "MouseDown"; the sub for MouseDown gets x and y.
		/// </summary>
		public void AddRunTimeEvent(string eventName, string subName) {
			subs[eventName] = subName;
		}
		/// <summary>
		/// A layer the size of the screen, painted over the form. It starts filled with the
		/// transparent colour in use then, and where it keeps that colour the form shows through.
		/// </summary>
		public bool ForeLayer {
			get { return foreBitmap != null; }
			set {
				if (value && foreBitmap == null) {
					foreBitmap = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
					foreGraphics = Graphics.FromImage(foreBitmap);
					foreKey = b4pObject.transColor;
					foreGraphics.Clear(foreKey);
				}
				Invalidate();
			}
		}
		/// <summary>
		/// The first form shown is the main form, which the program runs; later ones come up in
		/// front at once.
		/// </summary>
		public void show() {
			if (b4pObject.mainForm == null) {
				b4pObject.mainForm = this;
				b4pObject.shownForm = this;
				return;
			}
			Show();
			BringToFront();
			Activate();
		}
		public void close() {
			if (Visible) Close();
		}
		protected override void OnFormClosing(FormClosingEventArgs e) {
			base.OnFormClosing(e);
			if (b4pObject.quitFlag) return;
			if (subs["Close"] != null) b4pObject.CEnhancedObject.RunSub((string)subs["Close"]);
			if (this != b4pObject.mainForm && !b4pObject.quitFlag) {
				e.Cancel = true;
				Hide();
			}
		}
		protected override void OnFormClosed(FormClosedEventArgs e) {
			base.OnFormClosed(e);
			if (this == b4pObject.mainForm) b4pObject.CloseProgram();
		}
		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			if (subs["MouseDown"] != null) b4pObject.CEnhancedObject.RunSub((string)subs["MouseDown"], e.X.ToString(b4p.cul), e.Y.ToString(b4p.cul));
		}
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if (foreBitmap == null) return;
			using (ImageAttributes keyed = new ImageAttributes()) {
				keyed.SetColorKey(foreKey, foreKey);
				e.Graphics.DrawImage(foreBitmap, new Rectangle(Point.Empty, foreBitmap.Size), 0, 0, foreBitmap.Width, foreBitmap.Height, GraphicsUnit.Pixel, keyed);
			}
		}
		/// <summary>
		/// A one-pixel line, or with box the rectangle between the two corners, filled when fill.
		/// </summary>
		public void line(Graphics g, int x1, int y1, int x2, int y2, Color color, bool box, bool fill) {
			Rectangle r = Rectangle.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2));
			using (SolidBrush brush = new SolidBrush(color))
			using (Pen pen = new Pen(color)) {
				if (box && fill) g.FillRectangle(brush, r.X, r.Y, r.Width + 1, r.Height + 1);
				else if (box) g.DrawRectangle(pen, r);
				else g.DrawLine(pen, x1, y1, x2, y2);
			}
			Invalidate();
		}
		/// <summary>
		/// Text inside the rectangle, in the form's font family and style at size points.
		/// </summary>
		public void drawString(Graphics g, string text, double size, int x1, int y1, int x2, int y2, Color color) {
			using (Font font = new Font(Font.FontFamily, (float)size, Font.Style))
			using (SolidBrush brush = new SolidBrush(color)) {
				g.DrawString(text, font, brush, RectangleF.FromLTRB(x1, y1, x2, y2));
			}
			Invalidate();
		}
		/// <summary>
		/// The closed outline through count points, taken from xs and ys at their start indices,
		/// filled when fill.
		/// </summary>
		public void polygon(Graphics g, double[] xs, int xStart, double[] ys, int yStart, int count, Color color, bool fill) {
			Point[] points = new Point[count];
			for (int i = 0; i < count; i++) points[i] = new Point((int)xs[xStart + i], (int)ys[yStart + i]);
			using (SolidBrush brush = new SolidBrush(color))
			using (Pen pen = new Pen(color)) {
				if (fill) g.FillPolygon(brush, points);
				else g.DrawPolygon(pen, points);
			}
			Invalidate();
		}
	}
	public class CEnhancedButton : Button {
	}
	public class CEnhancedLabel : Label {
	}
	public class CEnhancedTextBox : TextBox {
	}
	public class CEnhancedCombo : ComboBox {
	}
	public class CEnhancedCheckBox : CheckBox {
	}
	public class CEnhancedDateTime : DateTimePicker {
	}
	public class CEnhancedTimer : Timer {
	}
}
