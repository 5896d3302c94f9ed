/*
 * Serializable containers for named constants, each stored as a string value tagged with a type
 * and looked up by key.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Cyvatix.Settings
{
	[System.Serializable]
	public class ConstantsList
	{
		[HideInInspector]
		public List<ConstantInfo> Constants = new List<ConstantInfo>();

		public ConstantInfo GetConstant(string key)
		{
			// The first entry with an exactly equal key wins, so later duplicates are ignored;
			// null when none matches.
			return Constants.FirstOrDefault(x => x.Key == key);
		}
	}

	[System.Serializable]
	public class ConstantInfo
	{
		public string Key;
		public string Value;
		public ConstantsTypes Type;
	}

	public enum ConstantsTypes
	{
		TypeFloat,

		TypeInt,

		TypeString,

		TypeStringList,

		TypeBool,

		TypeVector2,

		TypeVector3,

		TypeRect,

		TypeColor,

		TypeColor32
	}
}
