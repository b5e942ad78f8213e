/*
 * Holds a shell asset and a payload, and decides whether another shell token meets this one's
 * filters: an optional id check against shellList and an optional type check. Matches returns
 * false as soon as an enabled filter fails.
 */
using System;
using System.Collections.Generic;
using Defense.Core.Assets;
using Telravo;
using Telravo.Serialized;
using Object = UnityEngine.Object;
namespace Defense.Core.Assets
{
	[Serializable]
	public class ShellToken : Token
	{
		public List<ShellAsset> shellList;

		public ShellKind shellType;

		public bool _shellAssetId;

		public bool _shellType;

		private ShellAsset shell;

		/// <summary>
		/// Static, so every ShellToken shares this one event; GetSignal hands it out.
		/// </summary>
		public static ThreeArgEvent<Token, TokenKind, bool> TokenEvent = new ThreeArgEvent<Token, TokenKind, bool>();

		public ShellToken()
		{
		}

		public override bool Matches(Token other)
		{
			ShellToken shellToken = other as ShellToken;
			// The id filter is skipped when shellList is null or empty, even with _shellAssetId
			// set.
			if (_shellAssetId && shellList != null && shellList.Count > 0)
			{
				if (shellToken.shell == null)
				{
					return false;
				}
				ShellAsset shellAsset = shellList.Find((ShellAsset candidate) => candidate.id == shellToken.shell.id);
				if (shellAsset == null)
				{
					return false;
				}
			}
			if (_shellType)
			{
				if (shellToken.shell == null)
				{
					return false;
				}
				// The shell passes if either of its two types equals shellType, so a shell whose
				// second type matches still counts.
				if (shellToken.shell.shellType1 != shellType && shellToken.shell.shellType2 != shellType)
				{
					return false;
				}
			}
			return true;
		}

		public override ThreeArgEvent<Token, TokenKind, bool> GetSignal()
		{
			return TokenEvent;
		}

		public ShellToken(ShellAsset shellAsset, int payload = 1)
		{
			shell = shellAsset;
			playload = payload;
		}
	}
}
