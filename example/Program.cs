using System;
using System.Collections.Generic;
using System.Reflection;
using Cyvatix.Settings;
using UnityEngine;

namespace Cyvatix.Settings.Example
{
	/// <summary>
	/// Plays Unity's part for a boot scene: builds it as Unity loads one, plays its frames and prints
	/// what the settings give. The first argument is the index of the default edition.
	/// </summary>
	public static class Program
	{
		public static void Main(string[] args)
		{
			GameObject editionObject = Inactive("EditionInitialiser");
			EditionInitialiser editionInitialiser = editionObject.AddComponent<EditionInitialiser>();
			Set(editionInitialiser, "editions", new List<EditionData>
			{
				new EditionData { Name = "Free", Path = "Editions/Free" },
				new EditionData { Name = "Pro", Path = "Editions/Pro" },
			});
			Set(editionInitialiser, "defaultIndex", args.Length > 0 ? int.Parse(args[0]) : 0);
			editionObject.SetActive(true);

			GameObject specificObject = Inactive("SpecificInitializer");
			SpecificInitializer specific = specificObject.AddComponent<SpecificInitializer>();
			GlobalConstantsInitialiser free = GlobalConstantsInitialiser("Free", specificObject.transform);
			GlobalConstantsInitialiser pro = GlobalConstantsInitialiser("Pro", specificObject.transform);
			specific.EditionsObject = new[]
			{
				new EditionObject { Edition = "Free", Initialiser = free },
				new EditionObject { Edition = "Pro", Initialiser = pro },
			};
			specificObject.SetActive(true);

			while (specificObject)
			{
				PlayerLoop.PlayFrame(1f);
			}

			Console.WriteLine($"Edition: {Edition.Name}");
			Console.WriteLine("Edition constants:");
			Print(typeof(Edition), Resources.Load<EditionSettings>("Editions/" + Edition.Name).Constants);
			Console.WriteLine("Global constants:");
			Print(typeof(GlobalConstants), Resources.Load<GlobalConstantsSettings>("Global/" + Edition.Name).Constants);
			Console.WriteLine("Gone:");

			foreach (GameObject gameObject in new[] { editionObject, specificObject, free.gameObject, pro.gameObject })
			{
				Console.WriteLine($"  {gameObject.name}: {(gameObject ? "no" : "yes")}");
			}
		}

		/// <summary>
		/// Each constant with the value that the getter of its type returns: TypeFloat is read by
		/// GetFloat, TypeStringList by GetStringList, and so on.
		/// </summary>
		private static void Print(Type getters, ConstantsList constants)
		{
			foreach (ConstantInfo constant in constants.Constants)
			{
				object value = getters.GetMethod("Get" + constant.Type.ToString().Substring("Type".Length)).Invoke(null, new object[] { constant.Key });

				if (value is List<string> list)
				{
					value = "[" + string.Join(", ", list) + "]";
				}

				Console.WriteLine($"  {constant.Key} ({constant.Type}) = {value}");
			}
		}

		private static GlobalConstantsInitialiser GlobalConstantsInitialiser(string edition, Transform parent)
		{
			GameObject gameObject = Inactive("GlobalConstantsInitialiser " + edition);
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
