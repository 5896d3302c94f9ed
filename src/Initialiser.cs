using UnityEngine;

namespace Cyvatix.Core
{
	/// <summary>
	/// Base component of the initialisers. SpecificInitializer switches one on by its object.
	/// </summary>
	public abstract class Initialiser : MonoBehaviour
	{
	}
}
