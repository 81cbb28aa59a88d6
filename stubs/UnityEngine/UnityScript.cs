// Stand-in for Unity's UnityScript runtime (Boo.Lang.Runtime.RuntimeServices, UnityScript.Lang.Array):
// the members the game's converted scripts call, doing the same work.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string a, string b) { return a + b; }
		public static string op_Addition(string a, object b) { return a + b; }
		public static string op_Addition(object a, string b) { return a + b; }
		public static int UnboxInt32(object o) { return System.Convert.ToInt32(o); }
	}
}

namespace UnityScript.Lang
{
	public class Array
	{
		private readonly System.Collections.Generic.List<object> items = new System.Collections.Generic.List<object>();
		public int length { get { return items.Count; } }
		public object this[int index] { get { return items[index]; } }
	}
}
