/*
 * Carries a skill, skill tree, slot and grade, with payload fixed at 1; used as a pattern, Matches
 * tests each criterion whose underscore flag is set and returns false at the first mismatch. All
 * SkillTokens share the static TokenEvent that GetSignal returns.
 */
using Telravo;
using Telravo.Serialized;
using System;
using System.Collections.Generic;

namespace Defense.Core.Assets {
	[Serializable]
	public class SkillToken : Token {
		
		public List<SkillAsset> skillList;
		public List<SkillTreesAsset> skillTreeList;
				
		public SkillSlot skillSlot;
		public int grade;
		public int gradeMin;

		public bool _skillAssetId;
		public bool _skillSlot;
		public bool _grade;
		public bool _gradeMin;
		public bool _skillTreeAssetId;

		SkillAsset skill;
		SkillTreesAsset skillTree;


		public override ThreeArgEvent<Token, TokenKind, bool> GetSignal() {
			return TokenEvent;
		}

		public SkillToken() {
		}

		public static ThreeArgEvent<Token, TokenKind, bool> TokenEvent = new ThreeArgEvent<Token, TokenKind, bool>();

		public SkillToken(SkillTreesAsset treeAsset, SkillAsset skillAsset, SkillSlot slot,
			int tokenGrade) {
			skill = skillAsset;
			skillTree = treeAsset;
			skillSlot = slot;
			grade = tokenGrade;
			playload = 1;
		}

		public override bool Matches(Token other) {
			var token = other as SkillToken;
			
			// Only the first list entry's id is compared; a null or empty list skips this check
			// even when the flag is set.
			if(_skillAssetId && skillList != null && skillList.Count > 0) {
				if(token.skill == null) {
					return false;
				}

				if(token.skill.id != skillList[0].id) {
					return false;
				}
			}

			if(_skillTreeAssetId && skillTreeList != null && skillTreeList.Count > 0) {
				if(token.skillTree == null) {
					return false;
				}

				if(token.skillTree.id != skillTreeList[0].id) {
					return false;
				}
			}

			if(_skillSlot && token.skillSlot != skillSlot) {
				return false;
			}

			// _grade requires an exact grade while _gradeMin sets a lower bound; with both set,
			// grade 3 and gradeMin 2, a grade-3 token passes and a grade-4 token fails.
			if(_grade && token.grade != grade) {
				return false;
			}

			if(_gradeMin && token.grade < gradeMin) {
				return false;
			}

			return true;
		}
	}
}
