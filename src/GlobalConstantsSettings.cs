/*
 * Asset holding the global constants list, created from the asset menu.
 */
using UnityEngine;

namespace Cyvatix.Settings
{
	[CreateAssetMenu(fileName = "GlobalConstantsSettings", menuName = "Cyvatix/Settings/GlobalConstantsSettings")]
	public class GlobalConstantsSettings : ScriptableObject
	{
		public ConstantsList Constants;
	}
}
