// Stand-in for the Registry library, which the program only creates.
namespace Registry {
	public class Registry {
	}
}
