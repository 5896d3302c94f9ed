// Stand-in for the Unity engine: scripts, their coroutines and the host's player loop that plays frames.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		private bool awoken;

		/// <summary>
		/// Runs the routine to its first yield at once; the player loop resumes it.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.Step(this, routine);
		}

		/// <summary>
		/// Calls the script's own Awake, public or private, the first time only.
		/// </summary>
		internal void AwakeOnce()
		{
			if (awoken)
			{
				return;
			}

			awoken = true;
			MethodInfo awake = GetType().GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			awake?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// The host's part: frames on a simulated clock, with no real waiting.
	/// </summary>
	public static class PlayerLoop
	{
		private static readonly List<(MonoBehaviour owner, IEnumerator routine, double resumeAt)> waiting = new List<(MonoBehaviour, IEnumerator, double)>();

		private static double time;

		/// <summary>
		/// Moves the clock on by the seconds given, resumes the coroutines that are due, then
		/// carries out the Destroy calls made so far.
		/// </summary>
		public static void PlayFrame(float seconds)
		{
			time += seconds;
			var current = waiting.ToArray();
			waiting.Clear();

			foreach (var coroutine in current)
			{
				if (!coroutine.owner)
				{
					continue;
				}

				if (coroutine.resumeAt <= time)
				{
					Step(coroutine.owner, coroutine.routine);
				}

				else
				{
					waiting.Add(coroutine);
				}
			}

			Object.DestroyPending();
		}

		/// <summary>
		/// Runs the routine to its next yield: after a WaitForSeconds it is due once that much time
		/// has passed, after anything else in the next frame.
		/// </summary>
		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				double wait = routine.Current is WaitForSeconds delay ? delay.seconds : 0;
				waiting.Add((owner, routine, time + wait));
			}
		}
	}
}
