// Replacement for DOTween (DG.Tweening), the tween library that the tutorial and the park timer call:
// tweens move their value over the duration, frame by frame, then call OnComplete.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
	public class Tween
	{
		internal UnityEngine.Object target;
		internal float duration;
		internal Action<float> setter;
		float elapsed;
		bool unscaled;
		Action onComplete;

		public Tween OnComplete(Action action)
		{
			onComplete = action;
			return this;
		}

		/// <summary>
		/// True runs the tween on unscaled time, so it moves while Time.timeScale is 0.
		/// </summary>
		public Tween SetUpdate(bool isIndependentUpdate)
		{
			unscaled = isIndependentUpdate;
			return this;
		}

		public void Kill()
		{
			DOTween.tweens.Remove(this);
		}

		internal void Update(float deltaTime, float unscaledDeltaTime)
		{
			elapsed += unscaled ? unscaledDeltaTime : deltaTime;
			setter(elapsed >= duration ? 1 : elapsed / duration);
			if (elapsed >= duration)
			{
				Kill();
				if (onComplete != null)
				{
					onComplete();
				}
			}
		}
	}

	public static class DOTween
	{
		internal static List<Tween> tweens = new List<Tween>();

		public static void Kill(object target)
		{
			tweens.RemoveAll(t => ReferenceEquals(t.target, target));
		}

		/// <summary>
		/// Moves every tween by one frame; one whose target is destroyed is killed.
		/// </summary>
		public static void ManualUpdate(float deltaTime, float unscaledDeltaTime)
		{
			foreach (Tween tween in tweens.ToArray())
			{
				if (!tween.target)
				{
					tween.Kill();
				}
				else if (tweens.Contains(tween))
				{
					tween.Update(deltaTime, unscaledDeltaTime);
				}
			}
		}

		internal static Tween To(UnityEngine.Object target, float duration, Action<float> setter)
		{
			Tween tween = new Tween { target = target, duration = duration, setter = setter };
			tweens.Add(tween);
			return tween;
		}
	}

	public static class ShortcutExtensions
	{
		/// <summary>
		/// Turns each angle the short way round.
		/// </summary>
		public static Tween DORotate(this Transform target, Vector3 endValue, float duration)
		{
			Vector3 start = target.eulerAngles;
			Vector3 turn = new Vector3(Turn(start.x, endValue.x), Turn(start.y, endValue.y), Turn(start.z, endValue.z));
			return DOTween.To(target, duration, t => target.eulerAngles = start + turn * t);
		}

		static float Turn(float from, float to)
		{
			return ((to - from) % 360 + 540) % 360 - 180;
		}

		public static Tween DOScale(this Transform target, float endValue, float duration)
		{
			Vector3 start = target.localScale;
			return DOTween.To(target, duration, t => target.localScale = Vector3.Lerp(start, Vector3.one * endValue, t));
		}

		public static Tween DOFade(this Image target, float endValue, float duration)
		{
			float start = target.color.a;
			return DOTween.To(target, duration, t => target.color = new Color(target.color.r, target.color.g, target.color.b, Mathf.Lerp(start, endValue, t)));
		}
	}
}
