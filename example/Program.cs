using System;
using System.Collections.Generic;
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
			GameObject editionObject = SceneObjects.EditionInitialiser(args.Length > 0 ? int.Parse(args[0]) : 0);
			editionObject.SetActive(true);

			SpecificInitializer specific = SceneObjects.SpecificInitializer();
			GameObject specificObject = specific.gameObject;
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

			foreach (GameObject gameObject in new[] { editionObject, specificObject, specific.EditionsObject[0].Initialiser.gameObject, specific.EditionsObject[1].Initialiser.gameObject })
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
	}
}
