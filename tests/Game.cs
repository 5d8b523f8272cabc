using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game {
	// A fresh start of the game with these saved prefs, in a scene the example registers, after
	// its first frame.
	public static void Start (string scene, params (string key, object value)[] prefs) {
		Engine.Reset();
		foreach (var p in prefs) Engine.prefs[p.key] = p.value;
		Scenes.Register();
		Application.LoadLevel(scene);
		Engine.Frames(1);
	}
}
