/*
 * Nested delegate types for callbacks taking zero to three typed arguments; the class holds no
 * state.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Telravo
{
	public class Delegates : MonoBehaviour
	{
		public delegate void SingleAction<T>(T arg1);
		public delegate void PairAction<T, D>(T arg1, D arg2);
		public delegate void TripleAction<T, D, K>(T arg1, D arg2, K arg3);
		public delegate void Callback();
		
	}
}
