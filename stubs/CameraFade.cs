// Stand-in for the CameraFade screen-fade script: one overlay whose alpha moves over the duration after the
// delay, then onFadeFinish runs once. Nothing is drawn; a newer call replaces the fade that is running.
using System;
using UnityEngine;

public class CameraFade : MonoBehaviour {
	static CameraFade instance;
	public float alpha;
	float from, to, duration, elapsed;
	bool running;
	Action onFadeFinish;

	public static void StartAlphaFade(Color color, bool isFadeIn, float duration, float delay, Action onFadeFinish = null) {
		if (!instance) instance = new GameObject("CameraFade").AddComponent<CameraFade>();
		instance.from = isFadeIn ? 1f : 0f;
		instance.to = 1f - instance.from;
		instance.alpha = instance.from;
		instance.duration = duration;
		instance.elapsed = -delay;
		instance.onFadeFinish = onFadeFinish;
		instance.running = true;
	}

	void Update() {
		if (!running) return;
		elapsed += Time.deltaTime;
		if (elapsed < 0f) return;
		alpha = from + (to - from) * Math.Min(elapsed / duration, 1f);
		if (elapsed < duration) return;
		running = false;
		if (onFadeFinish != null) onFadeFinish();
	}
}
