/*
 * Carries only an integer payload and adds no Matches override; every IntToken shares the static
 * TokenEvent that GetSignal returns.
 */
using Telravo;
using System;

namespace Defense.Core.Assets {
	[Serializable]
	public class IntToken : Token {
		
		public override ThreeArgEvent<Token, TokenKind, bool> GetSignal() {
			return TokenEvent;
		}

		public IntToken(int payload) {
			playload = payload;
		}

		public static ThreeArgEvent<Token, TokenKind, bool> TokenEvent = new ThreeArgEvent<Token, TokenKind, bool>();

		public IntToken() {
		}
	}
}
