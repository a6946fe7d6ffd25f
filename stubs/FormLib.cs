// Stand-in for the FormLib library: the font style of a form or control.
using System.Drawing;
using System.Windows.Forms;

namespace FormLib {
	public class FormLib {
		public FormLib(Form form, object b4pObject) {
		}
		public void SetFontStyle(Control control, bool bold, bool italic, bool underline, bool strikeout) {
			control.Font = new Font(control.Font, (bold ? FontStyle.Bold : 0) | (italic ? FontStyle.Italic : 0) | (underline ? FontStyle.Underline : 0) | (strikeout ? FontStyle.Strikeout : 0));
		}
	}
}
