// Stand-in for the Unity engine: loading assets from Resources/ and logging.
using System;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Resources
	{
		private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

		/// <summary>
		/// Reads Resources/&lt;path&gt;.json under the program's base directory; null where there is
		/// no such file, as in Unity.
		/// </summary>
		public static T Load<T>(string path) where T : Object
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");

			if (!File.Exists(file))
			{
				return null;
			}

			return JsonSerializer.Deserialize<T>(File.ReadAllText(file), options);
		}
	}

	public static class Debug
	{
		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}
}
