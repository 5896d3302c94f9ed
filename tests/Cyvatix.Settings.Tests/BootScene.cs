using Cyvatix.Settings;
using Cyvatix.Settings.Example;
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
			EditionObject = SceneObjects.EditionInitialiser(1);
			EditionObject.SetActive(true);

			SpecificInitializer specific = SceneObjects.SpecificInitializer();
			SpecificObject = specific.gameObject;
			FreeObject = specific.EditionsObject[0].Initialiser.gameObject;
			ProObject = specific.EditionsObject[1].Initialiser.gameObject;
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
	}
}
