/*
 * Defines a token that holds one gate asset and can limit matches to a list of allowed gate ids,
 * with one static event shared by every instance.
 */
using System;
using System.Collections.Generic;
using Telravo;
using Telravo.Serialized;

namespace Defense.Core.Assets
{
	[Serializable]
	public class GateToken : Token
	{
		/// <summary>
		/// Static, so GetSignal hands every instance this same event.
		/// </summary>
		public static ThreeArgEvent<Token, TokenKind, bool> TokenEvent = new ThreeArgEvent<Token, TokenKind, bool>();
		
		public List<GateAsset> gateList;
		
		public bool _gateAssetId;
		
		private GateAsset gate;
		
		public GateToken()
		{
			
		}
		
		public override ThreeArgEvent<Token, TokenKind, bool> GetSignal()
		{
			return TokenEvent;
		}
		
		public override bool Matches(Token other)
		{
			GateToken otherGate = other as GateToken;
			// The filter runs only when the flag is set and the list is non-empty; otherwise any
			// token matches.
			if (_gateAssetId && gateList != null && gateList.Count > 0)
			{
				if (otherGate.gate != null)
				{
					GateAsset gateAsset = gateList.Find(
						(GateAsset candidate) => candidate.id == otherGate.gate.id
					);
					if (gateAsset == null)
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			return true;
		}
		
		public GateToken(GateAsset gateAsset)
		{
			gate = gateAsset;
			playload = 1;
		}
	}
}
