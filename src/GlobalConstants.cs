namespace Cyvatix.Settings
{
	/// <summary>
	/// Static access to one shared constants list, separate from the edition. It uses the same
	/// converters and error handling as Edition.
	/// </summary>
	public class GlobalConstants
	{
		/// <summary>
		/// Protected, so derived classes can reach the same instance.
		/// </summary>
		protected static readonly GlobalConstants instance = new GlobalConstants();      //Единственный экземпляр класса (одиночка)

		private ConstantsList constants;                                                 //Контейнер с константами

		private bool isInitialize;

		/// <summary>
		/// Инициализация класса. Обязательно должна быть вызвана перед обращением к константам
		/// </summary>
		/// <param name="constants">Константы</param>
		/// <returns>Успешность инициализации</returns>
		public static bool Initialize(ConstantsList constants)
		{
			// A later call replaces the list and drops the previous one.
			instance.constants = constants;
			instance.isInitialize = true;

			// Always true at this point.
			return instance.isInitialize;
		}

		public static bool IsInit()
		{
			return instance.isInitialize;
		}

		/// <summary>
		/// Возвращает значение константы типа float
		/// </summary>
		/// <param name="key">Идентификатор константы</param>
		/// <returns>float - крнкретное значение константы</returns>
		public static float GetFloat(string key)
		{
			// Before Initialize the list is null and every getter throws a NullReferenceException.
			// Unknown keys or mismatched types log an error and return the type's default: 0, an
			// empty string or list, false, a zero vector or rect, or black.
			return ConstantConverter.GetFloat(instance.constants.GetConstant(key));
		}

		/// <summary>
		/// Возвращает значение константы типа int
		/// </summary>
		/// <param name="key">Идентификатор константы</param>
		/// <returns>int - крнкретное значение константы</returns>
		public static int GetInt(string key)
		{
			return ConstantConverter.GetInt(instance.constants.GetConstant(key));
		}

		/// <summary>
		/// Возвращает значение константы типа string
		/// </summary>
		/// <param name="key">Идентификатор константы</param>
		/// <returns>string - крнкретное значение константы</returns>
		public static string GetString(string key)
		{
			return ConstantConverter.GetString(instance.constants.GetConstant(key));
		}

		/// <summary>
		/// Возвращает значение константы типа List<string>
		/// </summary>
		/// <param name="key">Идентификатор константы</param>
		/// <returns>List<string> - крнкретное значение константы</returns>
		public static System.Collections.Generic.List<string> GetStringList(string key)
		{
			// Items are split on the backtick character.
			return ConstantConverter.GetStringList(instance.constants.GetConstant(key));
		}

		/// <summary>
		/// Возвращает значение константы типа bool
		/// </summary>
		/// <param name="key">Идентификатор константы</param>
		/// <returns>bool - крнкретное значение константы</returns>
		public static bool GetBool(string key)
		{
			return ConstantConverter.GetBool(instance.constants.GetConstant(key));
		}

		/// <summary>
		/// Возвращает значение константы типа Vector2
		/// </summary>
		/// <param name="key">Идентификатор константы</param>
		/// <returns>Vector2 - крнкретное значение константы</returns>
		public static UnityEngine.Vector2 GetVector2(string key)
		{
			return ConstantConverter.GetVector2(instance.constants.GetConstant(key));
		}

		/// <summary>
		/// Возвращает значение константы типа Vector3
		/// </summary>
		/// <param name="key">Идентификатор константы</param>
		/// <returns>Vector3 - крнкретное значение константы</returns>
		public static UnityEngine.Vector3 GetVector3(string key)
		{
			return ConstantConverter.GetVector3(instance.constants.GetConstant(key));
		}

		/// <summary>
		/// Возвращает значение константы типа Rect
		/// </summary>
		/// <param name="key">Идентификатор константы</param>
		/// <returns>Rect - крнкретное значение константы</returns>
		public static UnityEngine.Rect GetRect(string key)
		{
			return ConstantConverter.GetRect(instance.constants.GetConstant(key));
		}

		/// <summary>
		/// Возвращает значение константы типа Color
		/// </summary>
		/// <param name="key">Идентификатор константы</param>
		/// <returns>Color - крнкретное значение константы</returns>
		public static UnityEngine.Color GetColor(string key)
		{
			return ConstantConverter.GetColor(instance.constants.GetConstant(key));
		}

		/// <summary>
		/// Возвращает значение константы типа Color32
		/// </summary>
		/// <param name="key">Идентификатор константы</param>
		/// <returns>Color32 - крнкретное значение константы</returns>
		public static UnityEngine.Color32 GetColor32(string key)
		{
			return ConstantConverter.GetColor32(instance.constants.GetConstant(key));
		}
	}
}
