/*
 * Activates the initialiser objects listed for the current edition name and destroys the rest. It
 * then destroys itself once it has no children left. Edition must be initialised first, otherwise
 * it logs an error and does nothing.
 */
using System.Collections;
using Cyvatix.Core;
using UnityEngine;

namespace Cyvatix.Settings
{
	[AddComponentMenu("Cyvatix/Settings/SpecificInitializer")]
	public class SpecificInitializer : MonoBehaviour
	{
		[SerializeField]
		public EditionObject[] EditionsObject;

		private void Awake()
		{

			if (!Cyvatix.Settings.Edition.IsInitialized)
			{
				Debug.LogError("Издания не инициализированы.");
				return;
			}

			for (int i = 0; i < EditionsObject.Length; i++)
			{
				if (EditionsObject[i].Edition == Cyvatix.Settings.Edition.Name)
				{
					EditionsObject[i].Initialiser.gameObject.SetActive(true);
				}

				else
				{
					Destroy(EditionsObject[i].Initialiser.gameObject);
				}
			}

			StartCoroutine(DestroyWhenChildrenAreGone());
		}

		IEnumerator DestroyWhenChildrenAreGone()
		{
			// Polled once a second, so self-destruction can lag the last child's removal by up to
			// a second.
			while (transform.childCount > 0)
			{
				yield return new WaitForSeconds(1.0f);
			}

			Destroy(gameObject);
		}
	}

	[System.Serializable]
	public class EditionObject
	{
		public Initialiser Initialiser;
		public string Edition = string.Empty;
	}
}
