/*
 * Carries a hero, a shield flag and a payload; used as a pattern, Matches checks another token
 * only on the criteria whose underscore flags are set. All DamageTokens share the static
 * TokenEvent that GetSignal returns.
 */
using Telravo;
using Telravo.Serialized;
using System;
using System.Collections.Generic;

namespace Defense.Core.Assets {
	[Serializable]
	public class DamageToken : Token {
		
		public List<HeroesAsset> heroList;
		public bool shield;

		public bool _heroAssetId;
		public bool _shield;

		HeroesAsset hero;


		public DamageToken(HeroesAsset heroAsset, bool hasShield, int payload = 1) {
			hero = heroAsset;
			shield = hasShield;
			playload = payload;
		}

		public static ThreeArgEvent<Token, TokenKind, bool> TokenEvent = new ThreeArgEvent<Token, TokenKind, bool>();

		public override bool Matches(Token other) {
			var token = other as DamageToken;
			
			// Only heroList's first entry is compared; a null or empty list skips the hero check
			// even when _heroAssetId is set.
			if(_heroAssetId && heroList != null && heroList.Count > 0) {
				if(token.hero == null) {
					return false;
				}

				if(token.hero.id != heroList[0].id) {
					return false;
				}
			}

			if(_shield && token.shield != shield) {
				return false;
			}

			return true;
		}
		
		public override ThreeArgEvent<Token, TokenKind, bool> GetSignal() {
			return TokenEvent;
		}

		public DamageToken() {
		}
	}
}
