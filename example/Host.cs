// The host's contacts and readings: what Unity's physics and renderer would do for the commands hit, touch,
// pass and screen. The scene layout is Scenes.cs; the frame loop is the engine stand-in's.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The driver's contacts and on-screen readings, standing in for what Unity's physics and renderer
/// would produce for the commands hit, touch, pass and screen.
/// </summary>
internal static class Host
{
	private static readonly string[] pickups = { "gold", "mag", "x2", "gx2", "pizza", "shi", "time", "word" };

	internal static IEnumerable<GameObject> All()
	{
		// The roots and children are copied first, because contact handlers may add or destroy
		// objects while a caller is still walking the tree.
		return Engine.roots.ToArray().SelectMany(r => Tree(r.transform));
	}

	private static IEnumerable<GameObject> Tree(Transform t)
	{
		yield return t.gameObject;
		foreach (Transform c in t.children.ToArray()) foreach (GameObject g in Tree(c)) yield return g;
	}

	private static Transform Driver()
	{
		// The driver is a sibling of the main camera under the camera's parent. If the camera has
		// no parent or there is no "driver", this throws.
		return Camera.main.transform.parent.Find("driver");
	}

	// A new object with that tag touches the driver (pickups its coin collider, the rest its body).
	internal static void Hit(string tag)
	{
		Hit(tag, pickups.Contains(tag) ? "mac" : "cern");
	}

	// A new object with that tag touches the driver's part of that name.
	internal static void Hit(string tag, string part)
	{
		GameObject thing = Engine.Add(new GameObject(tag) { tagName = tag });
		thing.Add<Collider>();
		Engine.Contact(thing, Driver().Find(part).gameObject);
		Object.Destroy(thing);
	}

	// The nearest marker of that name and the driver's collider its script checks for.
	internal static void Touch(string name)
	{
		Transform driver = Driver();
		// First throws when no active object has that name.
		GameObject marker = All().Where(g => g.name == name && g.activeInHierarchy)
			.OrderBy(g => Vector3.Distance(g.transform.position, driver.position)).First();
		Transform body = driver.Find("cern");
		// A Tutophy marker is checked against the body itself; any other marker is checked against
		// its "micol" child.
		Engine.Contact(marker, marker.GetComponent("Tutophy") != null ? body.gameObject : body.Find("micol").gameObject);
	}

	// The Hole passes the oldest track piece and the oldest block.
	internal static void Pass()
	{
		Transform track = All().First(g => g.GetComponent("TrackContoller") != null).transform;
		GameObject hole = Camera.main.transform.parent.Find("Hole").gameObject;
		foreach (string tag in new[] { "tra", "brocoli" })
		{
			// The first live child with the tag, scanning pieces in child order, is the oldest.
			// When there is none, nothing is touched.
			GameObject end = track.children.SelectMany(c => c.children).FirstOrDefault(c => c.tag == tag && !c.gameObject.destroyed)?.gameObject;
			if (end != null) Engine.Contact(hole, end);
		}
	}

	internal static IEnumerable<string> Texts()
	{
		return All().Where(g => g.activeInHierarchy).Select(g => g.Get(typeof(TextMesh)) as TextMesh)
			.Where(t => t != null && !string.IsNullOrEmpty(t.text)).Select(t => t.text);
	}

	// The AudioSources playing, by their objects' names, with the volume where it is below 1.
	internal static IEnumerable<string> Sounds()
	{
		return All().Where(g => g.activeInHierarchy).Select(g => g.Get(typeof(AudioSource)) as AudioSource)
			.Where(a => a != null && a.isPlaying).Select(a => a.gameObject.name + (a.volume < 1 ? " " + a.volume : ""));
	}

	// The button's own text, then the labels and (in brackets) the pictures drawn inside it.
	internal static IEnumerable<string> Inside(GUI.Drawn button)
	{
		if (!string.IsNullOrWhiteSpace(button.text)) yield return button.text;
		// An item belongs to the button when the item's centre lies inside the button's rect.
		// Items with the same text are kept once.
		foreach (GUI.Drawn d in GUI.drawn.Where(d => d.kind != "button" && !string.IsNullOrWhiteSpace(d.text)
			&& button.rect.Contains(new Vector2(d.rect.x + d.rect.width / 2, d.rect.y + d.rect.height / 2))).GroupBy(d => d.text).Select(g => g.First()))
		{
			// A texture larger than 1.5 times the button's area counts as a backdrop. For a 100x50
			// button, anything over 7500 is skipped.
			if (d.kind != "texture") yield return d.text;
			else if (d.rect.width * d.rect.height <= 1.5f * button.rect.width * button.rect.height) yield return "<" + d.text + ">";
		}
	}
}
