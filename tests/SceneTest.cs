using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The stand-in's scene is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from the example's scene after its first frame, and reads what it printed.
/// </summary>
public abstract class SceneTest : IDisposable {

	protected readonly TouchAction touch;
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected SceneTest () {
		Console.SetOut(output);
		Host.Clear();
		touch = SceneBuilder.Build();
		Host.Step();
	}

	public void Dispose () {
		Console.SetOut(console);
	}

	protected string Printed () {
		return output.ToString();
	}

	protected int Printed (string line) {
		return Regex.Matches(Printed(), "^" + Regex.Escape(line) + "\r?$", RegexOptions.Multiline).Count;
	}

	protected void Tap (Vector3 position) {
		Host.Tap(position.x, position.y);
		Host.Step();
	}

	protected void TapOn (string name) {
		Tap(GameObject.Find(name).transform.position);
	}

	protected static Vector3 At (string name) {
		return GameObject.Find(name).transform.position;
	}

	protected static T[] All<T> () where T : UnityEngine.Object {
		return UnityEngine.Object.FindObjectsOfType<T>();
	}
}
