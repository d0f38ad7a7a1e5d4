// Stand-in for uTween (global class uTween): AddTween runs the update callback every frame over the
// duration, with its easing, ending with update(1), on a runner added to the given object.
// The bool: the game passes a throwaway new GameObject() with true each time, so it is read as
// "destroy that object when the tween ends".
using System;
using System.Collections;
using UnityEngine;

public static class uTween
{
	public enum EasingCurvesType { EaseInOutCubic }

	public static void AddTween(GameObject go, bool destroyOnComplete, float duration, Action<float> update, EasingCurvesType easing) =>
		go.AddComponent<Runner>().StartCoroutine(Run(go, destroyOnComplete, duration, update, easing));

	static IEnumerator Run(GameObject go, bool destroyOnComplete, float duration, Action<float> update, EasingCurvesType easing)
	{
		for (float elapsed = 0; elapsed < duration; elapsed += Time.deltaTime)
		{
			update(Ease(easing, elapsed / duration));
			yield return null;
		}
		update(1f);
		if (destroyOnComplete) UnityEngine.Object.Destroy(go);
	}

	/// <summary>EaseInOutCubic, the one curve the game uses.</summary>
	static float Ease(EasingCurvesType easing, float t) => t < 0.5f ? 4 * t * t * t : 1 - (float)Math.Pow(-2 * t + 2, 3) / 2;

	sealed class Runner : MonoBehaviour { }
}
