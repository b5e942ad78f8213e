/*
 * Keeps the attached object alive across scene loads by marking it during Awake.
 */
using UnityEngine;

namespace Telravo
{
	public class DontDestroyOnLoaded : MonoBehaviour {

		void Awake()
		{
			DontDestroyOnLoad (gameObject);
		}
	}
}
