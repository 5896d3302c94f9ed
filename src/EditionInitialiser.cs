using UnityEngine;
using System.Collections.Generic;

namespace Cyvatix.Settings
{
	/// <summary>
	/// Компонент для инициализации редакции. Необходимо поместить на сцену, предварительно указав часть полного пути к файлу конфигурации
	/// </summary>
	[AddComponentMenu("Cyvatix/Settings/EditionInitialiser")]
	public class EditionInitialiser : Cyvatix.Core.Initialiser
	{
		//Сериализованные свойства
		[SerializeField]
		private int defaultIndex;
		[SerializeField]
		private List<EditionData> editions = new List<EditionData>();

		/// <summary>
		/// Инициализация редакции
		/// </summary>
		void Awake()
		{
			if (Edition.IsInitialized)
			{
				Destroy(gameObject);
				return;
			}

			// defaultIndex must be a valid index into editions. Path must name an EditionSettings
			// asset inside a Resources folder, given without its extension, or this throws.
			EditionData edition = editions[defaultIndex];
			EditionSettings settings = Resources.Load<EditionSettings>(edition.Path);

			Edition.Initialize(edition.Name, settings.Constants);

			Destroy(gameObject);
		}
	}

	/// <summary>
	/// Класс, хранящий информацию о редакции
	/// </summary>
	[System.Serializable]
	public class EditionData
	{
		public EditionSettings Asset;
		public string Name = string.Empty;
		public string Path = string.Empty;
	}
}
