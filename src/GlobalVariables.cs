/*
 * Process-wide key-value store of untyped values, kept in one static instance's dictionary. Set
 * stores any value under a key and replaces an existing one. Each typed getter converts the stored
 * object and falls back to the caller's default when the key is missing or the conversion throws.
 */
using System;
using System.Collections.Generic;

namespace Cyvatix.Settings
{
	public class GlobalVariables
	{
		private static readonly GlobalVariables instance = new GlobalVariables();      //Единственный экземпляр класса (одиночка)

		private Dictionary<string, object> variables = new Dictionary<string, object>();

		public static bool HasKey(string key)
		{
			if (instance.variables.ContainsKey(key))
			{
				return true;
			}

			return false;
		}

		public static float GetFloat(string key, float defaultValue = 0f)
		{
			if (instance.variables.ContainsKey(key))
			{
				try
				{
					// A stored null converts to 0 here rather than to the default.
					return Convert.ToSingle(instance.variables[key]);
				}
				catch (Exception)
				{
					return defaultValue;
				}
			}

			return defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			if (instance.variables.ContainsKey(key))
			{
				try
				{
					// Fractional values round to the nearest even integer, so a stored 2.5f
					// returns 2.
					return Convert.ToInt32(instance.variables[key]);
				}
				catch (Exception)
				{
					return defaultValue;
				}
			}

			return defaultValue;
		}

		public static string GetString(string key, string defaultValue = "")
		{
			if (instance.variables.ContainsKey(key))
			{
				try
				{
					return Convert.ToString(instance.variables[key]);
				}
				catch (Exception)
				{
					return defaultValue;
				}
			}

			return defaultValue;
		}

		public static bool GetBool(string key, bool defaultValue = false)
		{
			if (instance.variables.ContainsKey(key))
			{
				try
				{
					// Strings must read "True" or "False" in any case; "1" throws and yields the
					// default.
					return Convert.ToBoolean(instance.variables[key]);
				}
				catch (Exception)
				{
					return defaultValue;
				}
			}

			return defaultValue;
		}

		public static void Set<T>(string key, T value)
		{
			if (instance.variables.ContainsKey(key))
			{
				instance.variables[key] = value;
			}

			else
			{
				instance.variables.Add(key, value);
			}
		}

		public static void DeleteAll()
		{
			instance.variables.Clear();
		}

		public static void DeleteKey(string key)
		{
			if (instance.variables.ContainsKey(key))
			{
				instance.variables.Remove(key);
			}
		}
	}
}
