// Stand-in for the handheld's on-screen keyboard, a device: it only keeps whether it is on.
namespace Microsoft.WindowsCE.Forms {
	public class InputPanel {
		public bool Enabled { get; set; }
	}
}
