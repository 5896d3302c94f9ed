// Stand-in for the Unity engine: objects of a scene, their components and their hierarchy.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		private readonly List<Component> components = new List<Component>();
		private bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
		}

		public Transform transform { get; }

		private bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Awake of the new component runs at once when the object is active.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);

			if (activeInHierarchy)
			{
				(component as MonoBehaviour)?.AwakeOnce();
			}

			return component;
		}

		/// <summary>
		/// Activating wakes the components of this object and of its active children.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;

			if (activeInHierarchy)
			{
				Awaken();
			}
		}

		private void Awaken()
		{
			for (int i = 0; i < components.Count; i++)
			{
				(components[i] as MonoBehaviour)?.AwakeOnce();
			}

			foreach (Transform child in transform.children.ToArray())
			{
				if (child.gameObject.activeSelf)
				{
					child.gameObject.Awaken();
				}
			}
		}

		/// <summary>
		/// The components and children go with the object, and it leaves its parent.
		/// </summary>
		internal override void DestroyNow()
		{
			base.DestroyNow();

			foreach (Component component in components)
			{
				component.DestroyNow();
			}

			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.DestroyNow();
			}

			transform.SetParent(null);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();

		internal Transform parent;

		public int childCount { get { return children.Count; } }

		public void SetParent(Transform parent)
		{
			this.parent?.children.Remove(this);
			this.parent = parent;
			parent?.children.Add(this);
		}
	}
}
