/*
 * Describes a level result as a token and matches such results against a configured pattern. The
 * parameterized constructor fills a candidate token from one result. A pattern instance uses the
 * public lists, thresholds and underscore flags, which are set on the serialized object. Matches
 * runs on the pattern and checks the candidate against each enabled criterion. All instances of
 * this class share one static event, which GetSignal returns.
 */
using System.Collections.Generic;
using UnityEngine;
using Telravo;


namespace Defense.Core.Assets{
	[System.Serializable]
    public class ResolveLevelToken:Token{
    	/// <summary>
    	/// Static, so every token of this type signals through this single event object.
    	/// </summary>
    	public static ThreeArgEvent  <Token ,TokenKind ,bool > TokenEvent = new ThreeArgEvent  <Token ,TokenKind ,bool > ();
        public List<LevelAsset > levelList ;
        public int starsMin;
        public int currencyMin;
        public int levelMin;
        public int hpMin;
        public int mpMin;
        public int itemUseMax;
        public List<WeaponTreeAsset >  weaponTreeList;
        public List<HeroesAsset >  heroList;
        public List<SkillTreesAsset > skilTreeList ;
        public List<ItemAsset > itemList ;
        /// <summary>
        /// Each flag turns on one check in Matches. If every flag is false, Matches returns true
        /// for any token.
        /// </summary>
        public bool _levelAssetId;
        public bool _starsMin;
        public bool _currencyMin;
        public bool _levelMin;
        public bool _hpMin;
        public bool _mpMin;
        public bool _itemUseMax;
        public bool _weaponTreeAssetId;
        public bool _heroAssetId;
        public bool _skillTreeAssetId;
        public bool _itemAssetId;
		/// <summary>
		/// Set only by the parameterized constructor. Matches reads them from the candidate, while
		/// the pattern side compares against the public lists.
		/// </summary>
		LevelAsset level;
		WeaponTreeAsset weaponTree;
		HeroesAsset hero;

        public ResolveLevelToken ()
        {
        }

        public  ResolveLevelToken (LevelAsset levelAsset ,int stars ,int currency ,int minLevel ,int hp ,int mp ,int itemUses ,WeaponTreeAsset weaponTreeAsset ,HeroesAsset heroAsset ,List<SkillTreesAsset > skillTrees ,List<ItemAsset > items)
        {
            level = levelAsset;
            starsMin = stars;
            currencyMin = currency;
            levelMin = minLevel;
            hpMin = hp;
            mpMin = mp;
            itemUseMax = itemUses;
            weaponTree = weaponTreeAsset;
            hero = heroAsset;
            skilTreeList = skillTrees;
            itemList = items;
        
        	playload = 1;
        }

		/// <summary>
		/// Here `this` is the pattern and `token` is the candidate. The minimum fields need the
		/// candidate value to be at least the pattern's: a starsMin of 3 rejects 2 and accepts 3.
		/// </summary>
		public override bool Matches  (Token token)
		{
			ResolveLevelToken other = token as ResolveLevelToken;
            // Only the first list entry is compared. An enabled flag with a null or empty list
            // skips this check.
            if(_levelAssetId && levelList!= null && levelList.Count >0) {
                if (other.level == null) return false;
                if(other.level.id != levelList[0].id )return false;
                }
			if(_starsMin && other.starsMin < starsMin)return false;
			if(_currencyMin && other.currencyMin < currencyMin)return false;
			if(_levelMin && other.levelMin < levelMin)return false;
			if(_hpMin && other.hpMin < hpMin)return false;
			if(_mpMin && other.mpMin < mpMin)return false;
			// This one is an upper bound: against an itemUseMax of 3, a candidate with 4 fails and
			// one with 3 passes.
			if(_itemUseMax && other.itemUseMax > itemUseMax)return false;
			if(_weaponTreeAssetId && weaponTreeList!= null && weaponTreeList.Count >0) {
                if (other.weaponTree == null) return false;
                if(other.weaponTree.id != weaponTreeList[0].id )return false;
                }
			if(_heroAssetId && heroList!= null && heroList.Count >0) {
                if (other.hero == null) return false;
                if(other.hero.id != heroList[0].id )return false;
                }
			// Membership test: a pattern of [A] matches a candidate list of [B, A], because any
			// candidate entry with the pattern's first id is enough.
			if(_skillTreeAssetId && skilTreeList!= null && skilTreeList.Count >0) {
                if (other.skilTreeList == null) return false;
                bool isIn = false;
                foreach (SkillTreesAsset i in  other.skilTreeList ) {
                    if(skilTreeList[0].id == i.id ){isIn = true;break;}            
                }
                if(!isIn)return false;
                }
			if(_itemAssetId && itemList!= null && itemList.Count >0) {
                if (other.itemList == null) return false;
                bool isIn = false;
                foreach (ItemAsset i in  other.itemList ) {
                    if(itemList[0].id == i.id ){isIn = true;break;}
                }
				if(!isIn)return false;                
			}
			return true;
		}

	    public override ThreeArgEvent  <Token ,TokenKind ,bool > GetSignal ()
        {
        	return TokenEvent;
        }

	}
}
