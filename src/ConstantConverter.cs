using System;
using System.Collections.Generic;
using UnityEngine;

namespace Cyvatix.Settings
{
	/// <summary>
	/// Класс-прослойка, преобразующий данные, полученные методами Get из класса ConstantsList в их нужный тип
	/// </summary>
	public class ConstantConverter
	{
		/// <summary>
		/// Конвертирует константу в данные типа float
		/// </summary>
		/// <param name="constantInfo">Константа - информация об исходной константе</param>
		/// <returns>float - результат преобразования</returns>
		public static float GetFloat(ConstantInfo constantInfo)
		{
			// A null constant comes from ConstantsList.GetConstant when the key is unknown.
			if (CheckCorrectConstant(constantInfo, ConstantsTypes.TypeFloat))
			{
				// Convert.ToSingle parses with the current culture, so the decimal separator must
				// match it. Text that does not parse throws.
				return Convert.ToSingle(constantInfo.Value);
			}

			// A missing or wrongly typed constant gives 0 after an error has been logged.
			return 0;
		}

		/// <summary>
		/// Конвертирует константу в данные типа int
		/// </summary>
		/// <param name="constantInfo">Константа - информация об исходной константе</param>
		/// <returns>int - результат преобразования</returns>
		public static int GetInt(ConstantInfo constantInfo)
		{
			if (CheckCorrectConstant(constantInfo, ConstantsTypes.TypeInt))
			{
				return Convert.ToInt32(constantInfo.Value);
			}

			return 0;
		}

		/// <summary>
		/// Конвертирует константу в данные типа string
		/// </summary>
		/// <param name="constantInfo">Константа - информация об исходной константе</param>
		/// <returns>string - результат преобразования</returns>
		public static string GetString(ConstantInfo constantInfo)
		{
			if (CheckCorrectConstant(constantInfo, ConstantsTypes.TypeString))
			{
				return constantInfo.Value;
			}

			return string.Empty;
		}

		/// <summary>
		/// Конвертирует константу в данные типа List&lt;string&gt;
		/// </summary>
		/// <param name="constantInfo">Константа - информация об исходной константе</param>
		/// <returns>List&lt;string&gt; - результат преобразования</returns>
		public static List<string> GetStringList(ConstantInfo constantInfo)
		{
			if (CheckCorrectConstant(constantInfo, ConstantsTypes.TypeStringList))
			{
				// Items are separated by a backtick: "a`b`c" gives three items, "a``b" gives an
				// empty middle item, and an empty value gives one empty item.
				return new List<string>(constantInfo.Value.Split('`'));
			}

			return new List<string>(0);
		}

		/// <summary>
		/// Конвертирует константу в данные типа bool
		/// </summary>
		/// <param name="constantInfo">Константа - информация об исходной константе</param>
		/// <returns>bool - результат преобразования</returns>
		public static bool GetBool(ConstantInfo constantInfo)
		{
			// Short-circuit: the text is parsed only when the type matches. Convert.ToBoolean
			// accepts "True" or "False" in any case and throws on anything else.
			return CheckCorrectConstant(constantInfo, ConstantsTypes.TypeBool) && Convert.ToBoolean(constantInfo.Value);
		}

		/// <summary>
		/// Конвертирует константу в данные типа Vector2
		/// </summary>
		/// <param name="constantInfo">Константа - информация об исходной константе</param>
		/// <returns>Vector2 - результат преобразования</returns>
		public static Vector2 GetVector2(ConstantInfo constantInfo)
		{
			if (CheckCorrectConstant(constantInfo, ConstantsTypes.TypeVector2))
			{
				// Drops the first and last character, then splits on commas: "(1.5, 2)" becomes
				// "1.5" and " 2". The values themselves must not contain commas.
				string[] dataInVector = constantInfo.Value.Remove(constantInfo.Value.Length - 1).Remove(0, 1).Split(',');

				float x = Convert.ToSingle(dataInVector[0]);
				float y = Convert.ToSingle(dataInVector[1]);

				return new Vector2(x, y);
			}

			return new Vector2();
		}

		/// <summary>
		/// Конвертирует константу в данные типа Vector3
		/// </summary>
		/// <param name="constantInfo">Константа - информация об исходной константе</param>
		/// <returns>Vector3 - результат преобразования</returns>
		public static Vector3 GetVector3(ConstantInfo constantInfo)
		{
			if (CheckCorrectConstant(constantInfo, ConstantsTypes.TypeVector3))
			{
				// Same layout as Vector2 with a third part: "(1, 2, 3)" gives 1, 2 and 3.
				string[] dataInVector = constantInfo.Value.Remove(constantInfo.Value.Length - 1).Remove(0, 1).Split(',');

				float x = Convert.ToSingle(dataInVector[0]);
				float y = Convert.ToSingle(dataInVector[1]);
				float z = Convert.ToSingle(dataInVector[2]);

				return new Vector3(x, y, z);
			}

			return new Vector3();
		}

		/// <summary>
		/// Конвертирует константу в данные типа Rect
		/// </summary>
		/// <param name="constantInfo">Константа - информация об исходной константе</param>
		/// <returns>Rect - результат преобразования</returns>
		public static Rect GetRect(ConstantInfo constantInfo)
		{
			if (CheckCorrectConstant(constantInfo, ConstantsTypes.TypeRect))
			{
				// Expects the layout of Rect.ToString, for example "(x:1.00, y:2.00, width:3.00,
				// height:4.00)".
				string[] dataInRect = constantInfo.Value.Remove(constantInfo.Value.Length - 1).Remove(0, 1).Split(',');

				// Each part keeps the space after its comma, so the prefixes cut are "x:" (2), "
				// y:" (3), " width:" (7) and " height:" (8) characters.
				float x = Convert.ToSingle(dataInRect[0].Remove(0, 2));
				float y = Convert.ToSingle(dataInRect[1].Remove(0, 3));
				float width = Convert.ToSingle(dataInRect[2].Remove(0, 7));
				float height = Convert.ToSingle(dataInRect[3].Remove(0, 8));

				return new Rect(x, y, width, height);
			}

			return new Rect();
		}

		/// <summary>
		/// Конвертирует константу в данные типа Color
		/// </summary>
		/// <param name="constantInfo">Константа - информация об исходной константе</param>
		/// <returns>Color - результат преобразования</returns>
		public static Color GetColor(ConstantInfo constantInfo)
		{
			if (CheckCorrectConstant(constantInfo, ConstantsTypes.TypeColor))
			{
				// Cuts the five-character "RGBA(" prefix and the closing bracket: "RGBA(1.000,
				// 0.500, 0.000, 1.000)" gives four components.
				string[] dataInColor = constantInfo.Value.Remove(constantInfo.Value.Length - 1).Remove(0, 5).Split(',');

				float r = Convert.ToSingle(dataInColor[0]);
				float g = Convert.ToSingle(dataInColor[1]);
				float b = Convert.ToSingle(dataInColor[2]);
				float a = Convert.ToSingle(dataInColor[3]);

				return new Color(r, g, b, a);
			}

			return Color.black;
		}

		/// <summary>
		/// Конвертирует константу в данные типа Color32
		/// </summary>
		/// <param name="constantInfo">Константа - информация об исходной константе</param>
		/// <returns>Color32 - результат преобразования</returns>
		public static Color32 GetColor32(ConstantInfo constantInfo)
		{
			if (CheckCorrectConstant(constantInfo, ConstantsTypes.TypeColor32))
			{
				string[] dataInColor = constantInfo.Value.Remove(constantInfo.Value.Length - 1).Remove(0, 5).Split(',');

				// Convert.ToByte throws for values outside 0 to 255 or with a fractional part.
				byte r = Convert.ToByte(dataInColor[0]);
				byte g = Convert.ToByte(dataInColor[1]);
				byte b = Convert.ToByte(dataInColor[2]);
				byte a = Convert.ToByte(dataInColor[3]);

				return new Color32(r, g, b, a);
			}

			// Color.black converts implicitly to Color32 as (0, 0, 0, 255).
			return Color.black;
		}

		/// <summary>
		/// Проверяет, что тип обрабатываемых данных является корректным
		/// </summary>
		/// <param name="constant">Константа, для которой происходит преобразование</param>
		/// <param name="type">Тип, в который нужно преобразовать константу</param>
		public static bool CheckCorrectConstant(ConstantInfo constant, ConstantsTypes type)
		{
			if (constant != null)
			{
				if (constant.Type == type)
				{
					return true;
				}

				Debug.LogError("Константа не соответствует требуемому типу.");

				return false;
			}

			Debug.LogError("Константа не существует.");
			return false;
		}
	}
}
