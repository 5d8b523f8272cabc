using UnityEngine;
using Xunit;

// The engine stand-in is one static world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game {
	// A fresh start of the game in a scene the example registers, after its first frame.
	public static void Start (string scene) {
		Engine.Reset();
		Scenes.Register();
		Application.LoadLevel(scene);
		Engine.Frames(1);
	}
}
