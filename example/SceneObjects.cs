using System.Collections.Generic;
using System.Reflection;
using Cyvatix.Settings;
using UnityEngine;

namespace Cyvatix.Settings.Example
{
	/// <summary>
	/// Builds the boot scene's objects inactive and fills their serialized fields, as Unity loads a
	/// scene. The tests compile this file too.
	/// </summary>
	internal static class SceneObjects
	{
		/// <summary>
		/// An EditionInitialiser with the editions "Free" and "Pro".
		/// </summary>
		public static GameObject EditionInitialiser(int defaultIndex)
		{
			GameObject gameObject = Inactive("EditionInitialiser");
			EditionInitialiser initialiser = gameObject.AddComponent<EditionInitialiser>();
			Set(initialiser, "editions", new List<EditionData>
			{
				new EditionData { Name = "Free", Path = "Editions/Free" },
				new EditionData { Name = "Pro", Path = "Editions/Pro" },
			});
			Set(initialiser, "defaultIndex", defaultIndex);
			return gameObject;
		}

		/// <summary>
		/// A SpecificInitializer whose inactive children hold a GlobalConstantsInitialiser for "Free"
		/// and for "Pro".
		/// </summary>
		public static SpecificInitializer SpecificInitializer()
		{
			GameObject gameObject = Inactive("SpecificInitializer");
			SpecificInitializer specific = gameObject.AddComponent<SpecificInitializer>();
			specific.EditionsObject = new[]
			{
				new EditionObject { Edition = "Free", Initialiser = GlobalConstantsInitialiser("Free", gameObject.transform) },
				new EditionObject { Edition = "Pro", Initialiser = GlobalConstantsInitialiser("Pro", gameObject.transform) },
			};
			return specific;
		}

		public static GlobalConstantsInitialiser GlobalConstantsInitialiser(string edition, Transform parent)
		{
			GameObject gameObject = Inactive("GlobalConstantsInitialiser " + edition);
			gameObject.transform.SetParent(parent);
			GlobalConstantsInitialiser initialiser = gameObject.AddComponent<GlobalConstantsInitialiser>();
			Set(initialiser, "settings", Resources.Load<GlobalConstantsSettings>("Global/" + edition));
			return initialiser;
		}

		private static GameObject Inactive(string name)
		{
			GameObject gameObject = new GameObject(name);
			gameObject.SetActive(false);
			return gameObject;
		}

		/// <summary>
		/// Sets a serialized field, private ones included, as Unity's loader does.
		/// </summary>
		private static void Set(object target, string field, object value)
		{
			target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
		}
	}
}
