using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A script of the kind the game's scripts are: private messages, with and without their argument.
public class Probe : MonoBehaviour
{
	public static List<string> calls = new List<string>();
	public Probe other;
	public GameObject child;
	private void Awake() { calls.Add("Awake"); }
	private void Start() { calls.Add("Start"); }
	private void Ping() { calls.Add("Ping"); }
	private void Hit(int n) { calls.Add("Hit " + n); }
}

public class EngineTests
{
	public EngineTests()
	{
		Engine.Reset();
		Probe.calls.Clear();
	}

	private static GameObject Live(string name)
	{
		return Engine.Add(new GameObject(name));
	}

	[Fact]
	public void MessagesReachPrivateMethodsWithAndWithoutArgument()
	{
		GameObject go = Live("a");
		go.AddComponent("Probe");
		go.SendMessage("Ping");
		go.SendMessage("Hit", 3);
		go.SendMessage("Missing");
		Assert.Equal(new[] { "Awake", "Ping", "Hit 3" }, Probe.calls);
		Assert.Contains("SendMessage Missing has no receiver!", Engine.log);
	}

	[Fact]
	public void AddComponentByNameRunsAwakeThenStartBeforeItsFirstFrame()
	{
		GameObject go = Live("a");
		go.AddComponent("Probe");
		Assert.Equal(new[] { "Awake" }, Probe.calls);
		Engine.Frame();
		Engine.Frame();
		Assert.Equal(new[] { "Awake", "Start" }, Probe.calls);
	}

	[Fact]
	public void DestroyTakesEffectAtTheEndOfTheFrame()
	{
		GameObject go = Live("a");
		GameObject child = new GameObject("b");
		child.transform.parent = go.transform;
		Object.Destroy(go);
		Assert.NotNull(go.transform.Find("b"));
		Assert.True(go.inScene);
		Engine.Frame();
		Assert.False(go.inScene);
		Assert.True(child.destroyed);
	}

	[Fact]
	public void InstantiateCopiesAndPointsInnerReferencesAtTheCopies()
	{
		GameObject template = new GameObject("t");
		Probe p = template.Add<Probe>();
		GameObject child = new GameObject("c");
		child.transform.parent = template.transform;
		Probe outside = Live("o").Add<Probe>();
		p.child = child;
		p.other = outside;
		GameObject copy = (GameObject)Object.Instantiate(template);
		Probe q = copy.transform.GetComponent<Probe>();
		Assert.NotSame(p, q);
		Assert.Same(copy.transform.Find("c").gameObject, q.child);
		Assert.Same(outside, q.other);
		Assert.True(copy.inScene);
		Assert.False(template.inScene);
		Assert.True(q.awoken);
		Assert.False(p.awoken);
	}

	[Fact]
	public void ButtonInsideNestedGroupsTakesTheClickAtItsScreenPlace()
	{
		GUI.click = new Vector2(115, 215);
		GUI.BeginGroup(new Rect(100, 100, 500, 500));
		GUI.BeginGroup(new Rect(10, 110, 50, 50));
		Assert.True(GUI.Button(new Rect(0, 0, 10, 10), ""));
		Assert.False(GUI.Button(new Rect(0, 0, 10, 10), ""));
		GUI.EndGroup();
		GUI.EndGroup();
		GUI.clickTaken = false;
		Assert.False(GUI.Button(new Rect(0, 0, 10, 10), ""));
	}
}
