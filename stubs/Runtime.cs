// Stand-in for the runtime's helpers that the generated code expects: dates, the file streams and
// the number comparer's type.
using System;
using System.IO;
using System.Text;

namespace Dbasic {
	public class Other {
		public Other(b4p b4pObject) {
		}
		/// <summary>
		/// The ticks of the date that text gives in format.
		/// </summary>
		public long DateTimeParse(string text, string format) {
			return DateTime.ParseExact(text, format, b4p.cul).Ticks;
		}
	}
	public interface IStream {
		void Close();
	}
	public class CStreamReader : StreamReader, IStream {
		public CStreamReader(string path, Encoding encoding) : base(path, encoding) {
		}
	}
	public class CStreamWriter : StreamWriter, IStream {
		public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding) {
		}
	}
	public class CCompareNumbers {
	}
}
namespace Dbasic.FunctionTypes {
}
