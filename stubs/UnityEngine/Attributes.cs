// Stand-in for the Unity engine: the attributes the scripts carry. Outside the Unity editor they mark only.
using System;

namespace UnityEngine
{
	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class CreateAssetMenu : Attribute
	{
		public string fileName;
		public string menuName;
	}
}
