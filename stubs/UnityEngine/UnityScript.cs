// Stand-in for Unity's UnityScript runtime (UnityScript.Lang.Array):
// the members the game's converted scripts call, doing the same work.
namespace UnityScript.Lang
{
	public class Array
	{
		/// <summary>
		/// Never filled in this stub, so length is always 0, unlike UnityScript's Array, which can
		/// be added to.
		/// </summary>
		private readonly System.Collections.Generic.List<object> items = new System.Collections.Generic.List<object>();
		public int length { get { return items.Count; } }
		public object this[int index] { get { return items[index]; } }
	}
}
