/*
 * Target platforms that an edition settings asset records.
 */
using System;

namespace Cyvatix.Settings
{
	[Serializable]
	public enum Platforms
	{
		Windows,

		OSX,

		iOS,

		Android,

		WindowsStore,

		WindowsPhone8
	}
}
