using UnityEngine;

namespace Cyvatix.Settings
{
	/// <summary>
	/// Компонент для инициализации констант.
	/// Необходимо поместить на сцену, предварительно указав часть полного пути к файлу конфигурации
	/// </summary>
	[AddComponentMenu("Cyvatix/Settings/GlobalConstantsInitialiser")]
	public class GlobalConstantsInitialiser : Cyvatix.Core.Initialiser
	{
		[SerializeField]
		private GlobalConstantsSettings settings;

		/// <summary>
		/// Инициализация
		/// </summary>
		private void Awake()
		{
			if (GlobalConstants.IsInit())
			{
				Destroy(gameObject);
				return;
			}

			// Without an assigned asset nothing is initialised, but the object is still destroyed,
			// so GlobalConstants getters will throw.
			if (settings != null)
			{
				GlobalConstants.Initialize(settings.Constants);
			}

			Destroy(gameObject);
		}
	}
}
