using System.Collections.Generic;
using UnityEngine;

namespace Cyvatix.Settings
{
	/// <summary>
	/// Класс-прослойка. Хранит константы редакции и позволяет к ним обращаться
	/// </summary>
	public class Edition
	{
		/// <summary>
		/// All static members read and write this one instance. Its state lasts for the whole run,
		/// across scene loads.
		/// </summary>
		private static readonly Edition instance = new Edition();                    //Единственный экземпляр класса (одиночка)

		private string editionName;                                                 //Название редакции
		private ConstantsList constants;                                           //Контейнер с константами

		/// <summary>
		/// Set only by Initialize. It lets initialisers detect that an edition has already been
		/// chosen.
		/// </summary>
		private bool isInitialize;

		/// <summary>
		/// Инициализация класса. Обязательно должна быть вызвана перед обращением к константам
		/// </summary>
		/// <param name="editionName">Имя текущей редакции</param>
		/// <param name="constants">Константы</param>
		/// <returns>Успешность инициализации</returns>
		public static bool Initialize(string editionName, ConstantsList constants)
		{
			// Calling again replaces the edition name and constants; nothing is merged.
			instance.editionName = editionName;
			instance.constants = constants;
			instance.isInitialize = true;

			// Always reports success.
			return true;
		}

		/// <summary>
		/// Возвращает имя редакции
		/// </summary>
		public static string Name { get { return instance.editionName; } }

		/// <summary>
		/// True after the first Initialize call and never reset.
		/// </summary>
		public static bool IsInitialized { get { return instance.isInitialize; } }

		/// <summary>
		/// Возвращает значение константы типа float
		/// </summary>
		/// <param name="key">Идентификатор константы</param>
		/// <returns>float - крнкретное значение константы</returns>
		public static float GetFloat(string key)
		{
			// Until Initialize runs, constants is null, and this and every other getter throw a
			// NullReferenceException. An unknown key or a wrong type returns the type's default
			// after a logged error.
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
		public static List<string> GetStringList(string key)
		{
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
		public static Vector2 GetVector2(string key)
		{
			return ConstantConverter.GetVector2(instance.constants.GetConstant(key));
		}

		/// <summary>
		/// Возвращает значение константы типа Vector3
		/// </summary>
		/// <param name="key">Идентификатор константы</param>
		/// <returns>Vector3 - крнкретное значение константы</returns>
		public static Vector3 GetVector3(string key)
		{
			return ConstantConverter.GetVector3(instance.constants.GetConstant(key));
		}

		/// <summary>
		/// Возвращает значение константы типа Rect
		/// </summary>
		/// <param name="key">Идентификатор константы</param>
		/// <returns>Rect - крнкретное значение константы</returns>
		public static Rect GetRect(string key)
		{
			return ConstantConverter.GetRect(instance.constants.GetConstant(key));
		}

		/// <summary>
		/// Возвращает значение константы типа Color
		/// </summary>
		/// <param name="key">Идентификатор константы</param>
		/// <returns>Color - крнкретное значение константы</returns>
		public static Color GetColor(string key)
		{
			return ConstantConverter.GetColor(instance.constants.GetConstant(key));
		}

		/// <summary>
		/// Возвращает значение константы типа Color32
		/// </summary>
		/// <param name="key">Идентификатор константы</param>
		/// <returns>Color32 - крнкретное значение константы</returns>
		public static Color32 GetColor32(string key)
		{
			return ConstantConverter.GetColor32(instance.constants.GetConstant(key));
		}
	}
}
