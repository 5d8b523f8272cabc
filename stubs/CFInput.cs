// Stand-in for the touch-input library's static class: its keys are the keyboard's.
using UnityEngine;

public static class CFInput {
	public static bool GetKey (KeyCode key) {
		return Input.GetKey(key);
	}
}
