/*
 * Holds a talent, category and grade, and also acts as a filter: flag fields choose which criteria
 * Matches checks against another token. Every instance returns the same shared static event from
 * GetSignal.
 */
using System.Collections.Generic;

using Telravo;
	
namespace Defense.Core.Assets
{
	[System.Serializable]
	public class TalentToken : Token {
		public TalentToken() {
		}

		public TalentToken(TalentAsset talent, TalentCategoryAsset category, int grade) : base() {
			this.talent = talent;
			this.category = category;
			this.grade = grade;
			this.playload = 1;
		}
		
		public List<TalentAsset> talentList;
		public List<TalentCategoryAsset> categoryList;

		public int gradeMin;
		public int grade;
		/// <summary>
		/// Each flag turns on one criterion in Matches, and all start off.
		/// </summary>
		public bool _talentAssetId = false;
		public bool _categoryAssetId = false;
		public bool _grade = false;
		public bool _gradeMin = false;
		
		private TalentAsset talent;
		private TalentCategoryAsset category;
		
		public static ThreeArgEvent<Token, TokenKind, bool> TokenEvent = new ThreeArgEvent<Token, TokenKind, bool>();
		public override Telravo.ThreeArgEvent<Token, TokenKind, bool> GetSignal() { return TalentToken.TokenEvent; }
				
		public override bool Matches(Token other) {
			var convertedOther = other as TalentToken;
			// Only the first entry of talentList is compared, by id. If the flag is off or the
			// list is empty, this check is skipped.
			if (_talentAssetId && talentList != null && talentList.Count > 0) {
				if (convertedOther.talent == null)
					return false;
				else if (convertedOther.talent.id != talentList[0].id)
					return false;
			}
			if (_categoryAssetId && categoryList != null && categoryList.Count > 0) {
				if (convertedOther.category == null)
					return false;
				else if (convertedOther.category.id != categoryList[0].id)
					return false;
			}
			if (_grade && convertedOther.grade != grade)
				return false;
			// The minimum is inclusive: with gradeMin 3, grade 3 passes and grade 2 fails. With
			// every flag off, Matches returns true.
			if (_gradeMin && convertedOther.grade < gradeMin)
				return false;

			return true;
		}
	}
}
