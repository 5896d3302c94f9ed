using System.Collections.Generic;
using System.Reflection;
using Cyvatix.Settings;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cyvatix.Settings.Tests
{
	/// <summary>
	/// Plays the boot scene once, as Unity loads it: an EditionInitialiser choosing "Pro", then a
	/// SpecificInitializer whose inactive children hold a GlobalConstantsInitialiser for each edition.
	/// </summary>
	public class BootScene
	{
		public readonly GameObject EditionObject;
		public readonly GameObject SpecificObject;
		public readonly GameObject FreeObject;
		public readonly GameObject ProObject;
		public readonly bool SpecificAliveAfterFirstFrame;
		public readonly int ChildrenAfterFirstFrame;
		public readonly int Frames;

		public BootScene()
		{
			EditionObject = EditionInitialiserObject(1);
			EditionObject.SetActive(true);

			SpecificObject = Inactive("Specific");
			SpecificInitializer specific = SpecificObject.AddComponent<SpecificInitializer>();
			GlobalConstantsInitialiser free = GlobalConstantsInitialiser("Free", SpecificObject.transform);
			GlobalConstantsInitialiser pro = GlobalConstantsInitialiser("Pro", SpecificObject.transform);
			specific.EditionsObject = new[]
			{
				new EditionObject { Edition = "Free", Initialiser = free },
				new EditionObject { Edition = "Pro", Initialiser = pro },
			};
			FreeObject = free.gameObject;
			ProObject = pro.gameObject;
			SpecificObject.SetActive(true);

			PlayerLoop.PlayFrame(1f);
			Frames = 1;
			SpecificAliveAfterFirstFrame = SpecificObject;
			ChildrenAfterFirstFrame = SpecificObject.transform.childCount;

			while (SpecificObject && Frames < 10)
			{
				PlayerLoop.PlayFrame(1f);
				Frames++;
			}
		}

		public static GameObject EditionInitialiserObject(int defaultIndex)
		{
			GameObject gameObject = Inactive("Edition");
			EditionInitialiser initialiser = gameObject.AddComponent<EditionInitialiser>();
			Set(initialiser, "defaultIndex", defaultIndex);
			Set(initialiser, "editions", new List<EditionData>
			{
				new EditionData { Name = "Free", Path = "Editions/Free" },
				new EditionData { Name = "Pro", Path = "Editions/Pro" },
			});
			return gameObject;
		}

		public static GlobalConstantsInitialiser GlobalConstantsInitialiser(string edition, Transform parent)
		{
			GameObject gameObject = Inactive(edition);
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
