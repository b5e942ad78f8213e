/*
 * Writes game messages to the Unity console under a bold GAME prefix; every Log overload forwards
 * to one private formatter, passing null for unused arguments.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;

namespace Telravo
{
	// ---------------- DEBUG LOGGING ---------------- 

	public static class GameLog
	{
		private static void _DebugPlus(string c, object a = null, object b = null, object d = null, object e = null, object f = null)
		{
			// Placeholders {0} to {4} take a, b, d, e, f in that order; null fills as empty text,
			// and an index above 4 makes Format throw.
			string str = String.Format (c, new object[] { a, b, d, e, f });
			// For example, "hp {0}" with 5 logs "<b>GAME:</b> hp 5".
			Debug.Log (String.Format ("<b>GAME:</b> {0}", new object[] { str }));
		}

		public static void Log(string c, object a, object b, object d, object e, object f)
		{
			_DebugPlus (c, a, b, d, e, f);
		}

		public static void Log(string c, object a, object b, object d, object e)
		{
			_DebugPlus (c, a, b, d, e, null);
		}

		public static void Log(string c, object a, object b, object d)
		{
			_DebugPlus (c, a, b, d, null, null);
		}

		public static void Log(string c, object a, object b)
		{
			_DebugPlus (c, a, b, null, null, null);
		}

		public static void Log(string c, object a)
		{
			_DebugPlus (c, a, null, null, null, null);
		}

		public static void Log(string c)
		{
			_DebugPlus (c, null, null, null, null, null);
		}

	}
}
