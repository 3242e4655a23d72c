// Replacement for Chronos, the time-control library whose Recorder the airplane uses: it records a
// snapshot each FixedUpdate and, rewound, applies the snapshot of that time.
using System.Collections.Generic;
using UnityEngine;

namespace Chronos
{
	public abstract class Recorder<TSnapshot> : MonoBehaviour
	{
		List<float> times = new List<float>();
		List<TSnapshot> snapshots = new List<TSnapshot>();

		protected virtual void Awake()
		{
		}

		protected abstract TSnapshot CopySnapshot();

		protected abstract void ApplySnapshot(TSnapshot snapshot);

		protected abstract TSnapshot LerpSnapshots(TSnapshot from, TSnapshot to, float t);

		void FixedUpdate()
		{
			times.Add(Time.time);
			snapshots.Add(CopySnapshot());
		}

		/// <summary>
		/// Applies the state of that many seconds ago, blended between the two snapshots around it.
		/// </summary>
		public void Rewind(float seconds)
		{
			float time = Time.time - seconds;
			int i = Mathf.Max(times.FindLastIndex(t => t <= time), 0);
			if (i == times.Count - 1)
			{
				ApplySnapshot(snapshots[i]);
			}
			else
			{
				ApplySnapshot(LerpSnapshots(snapshots[i], snapshots[i + 1], (time - times[i]) / (times[i + 1] - times[i])));
			}
		}
	}
}
