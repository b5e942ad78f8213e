/*
 * Classifies level-up tokens by the runtime type of the object they wrap. Matches derives a kind
 * from the other token's object and compares it with this token's objectType, and GetSignal hands
 * back one event shared by all instances.
 */
using System;
using UnityEngine;
using Telravo;
using Telravo.LevelUp;
using Defense.LevelUp;

namespace Defense.Core.Assets{

	[System.Serializable()]
	public class LevelUpToken:Token
	{
		public enum LevelUpKind
		{
			Tier0,
			Tier1,
			Tier2,
			Tier3,
			Tier4,
			Tier5,
			Tier6,
			Tier7,
			Tier8,
			Tier9,
			Tier10,
			Tier11,
			Tier12,
			Tier13,
			Tier14,
			Tier15,
			Tier16
		}
		public LevelUpKind objectType;
		private LevelUpObject obj;

		public static ThreeArgEvent<Token, TokenKind, bool> TokenEvent = new ThreeArgEvent<Token, TokenKind, bool>();

		/// <summary>
		/// Checks run in order, so the first type test that holds decides the kind, and an object
		/// matching none of them, or a null obj, yields Tier0. For example, a token wrapping a
		/// WorldLevelUp matches only when objectType is Tier1.
		/// </summary>
		public override bool Matches (Token other)
		{	LevelUpToken token = other as LevelUpToken;
        	LevelUpKind kind;
			if(token.obj is StarLevelUp){
				kind = LevelUpKind.Tier15;
			}else if(token.obj is WorldLevelUp){
				kind = LevelUpKind.Tier1;
			}else if(token.obj is WeaponTreeSkillUpgrade){
				kind = LevelUpKind.Tier2;
			}else if(token.obj is TalentEntry){
				kind = LevelUpKind.Tier3;
			}else if(token.obj is MissionLevelUp){
				kind = LevelUpKind.Tier4;
			}else if(token.obj is ItemLevelUp){
				kind = LevelUpKind.Tier5;
			}else if(token.obj is WeaponLevelUp){
				kind = LevelUpKind.Tier6;
			}else if(token.obj is GateTimerObject){
				kind = LevelUpKind.Tier7;
			}else if(token.obj is WeaponTreeLevelUp){
				kind = LevelUpKind.Tier8;
			}else if(token.obj is SkillTreesLevelUpObject){
				kind = LevelUpKind.Tier9;
			}else if(token.obj is AchievementLevelUp){
				kind = LevelUpKind.Tier10;
			}else if(token.obj is WaveProgressTimerObject){
				kind = LevelUpKind.Tier12;
			}else if(token.obj is AssetTimerLevelUp){
				kind = LevelUpKind.Tier13;
			}else if(token.obj is ChestTimerObject){
				kind = LevelUpKind.Tier14;
			}else if(token.obj is TalentLevelUpTimer){
				kind = LevelUpKind.Tier16;
			}else{
				kind = LevelUpKind.Tier0;
		    }
			if(objectType != kind){
		    return false;
		    }
			return true;
		}

		public override ThreeArgEvent<Token, TokenKind, bool> GetSignal ()
		{	return TokenEvent;
		}

		public LevelUpToken (LevelUpObject levelUpObject)
		{	obj = levelUpObject;
		    playload = 1;
		}

		/// <summary>
		/// Leaves obj null, so this token is classed as Tier0 when it is passed to Matches.
		/// </summary>
		public LevelUpToken ()
		{
		}
	}
}
