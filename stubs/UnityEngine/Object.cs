// Stand-in for the Unity engine: its objects and their destruction at the end of a frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		private static readonly List<Object> pendingDestroy = new List<Object>();

		private bool destroyed;

		public string name { get; set; }

		/// <summary>
		/// Takes effect at the end of the current frame, as in Unity.
		/// </summary>
		public static void Destroy(Object obj)
		{
			pendingDestroy.Add(obj);
		}

		internal static void DestroyPending()
		{
			Object[] due = pendingDestroy.ToArray();
			pendingDestroy.Clear();

			foreach (Object obj in due)
			{
				obj.DestroyNow();
			}
		}

		internal virtual void DestroyNow()
		{
			destroyed = true;
		}

		/// <summary>
		/// False once the object is destroyed, as in Unity.
		/// </summary>
		public static implicit operator bool(Object obj)
		{
			return (object)obj != null && !obj.destroyed;
		}
	}

	public class ScriptableObject : Object
	{
	}
}
