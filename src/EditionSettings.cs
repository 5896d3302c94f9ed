/*
 * Asset holding an edition's constants and its target platform, created from the asset menu.
 */
using UnityEngine;

namespace Cyvatix.Settings
{
	[CreateAssetMenu(fileName = "EditionSettings", menuName = "Cyvatix/Settings/EditionSettings")]
	public class EditionSettings : ScriptableObject
	{
		public ConstantsList Constants;

		public Platforms Platform;
	}
}
