// Stand-in for the Density helper: the screen's density, Screen.dpi over 160.
using UnityEngine;

public static class Density {
	public static float Value => Screen.dpi / 160f;
}
