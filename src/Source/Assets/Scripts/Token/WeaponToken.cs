/*
 * Holds a weapon, its tree, hero and skin, and also acts as a filter whose flag fields pick which
 * of these a candidate token must match. All instances share one static event, returned by
 * GetSignal.
 */
using UnityEngine;
using System.Collections.Generic;
using Telravo;
using Defense.Core.Assets;


namespace Defense.Core.Assets
{
	[System.Serializable]
	public class WeaponToken : Token 
	{
		public static ThreeArgEvent<Token,TokenKind,bool> TokenEvent = new ThreeArgEvent<Token,TokenKind,bool>();
		
		public WeaponToken(WeaponAsset weapon, WeaponTreeAsset weaponTree, HeroesAsset hero, int skinIndex, int playload=1)
		{
			this.weapon = weapon;
			this.hero = hero;
			this.skinIndex = skinIndex;
			this.weaponTree = weaponTree;
			this.playload = playload;
		}

		public List<WeaponAsset> weaponList;
		public WeaponType weaponType;
		public AssetClass weaponClass;
		
		public List<HeroesAsset> heroList;
		public int skinIndex;
		public List<WeaponTreeAsset> weaponTreeList;
		/// <summary>
		/// Each flag turns on one check in Matches; a criterion whose flag is off is ignored.
		/// </summary>
		public bool _weaponAssetid;
		public bool _weaponClass;
		public bool _weaponType;
		public bool _heroAssetId;
		public bool _skinIndex;
		public bool _weaponTreeAssetId;
		
		private WeaponAsset weapon;
		private HeroesAsset hero;
		private WeaponTreeAsset weaponTree;

		/// <summary>
		/// Returns false at the first failed check. For the id lists only the first element is
		/// compared, and a null or empty list skips that check even when its flag is set. For
		/// example, with _skinIndex on and skinIndex 2, a token with skin 3 fails.
		/// </summary>
		public override bool         Matches(Token other)
		{
			var token = other as WeaponToken;
			if(_weaponAssetid && weaponList!=null && weaponList.Count>0)
			{
				if(token.weapon==null) return false;
				if(token.weapon.id!=weaponList[0].id) return false;
			}
			if(_weaponClass && (token.weapon==null || token.weapon.Class!=weaponClass)) return false;
			if(_weaponType && (token.weapon==null || token.weapon.type!=weaponType)) return false;
			if(_heroAssetId && heroList!=null && heroList.Count>0)
			{
				if(token.hero==null) return false;
				if(token.hero.id!=heroList[0].id) return false;
			}
			if(_skinIndex && token.skinIndex!=skinIndex) return false;
			if(_weaponTreeAssetId && weaponTreeList!=null && weaponTreeList.Count>0)
			{
				if(token.weaponTree==null) return false;
				if(token.weaponTree.id!=weaponTreeList[0].id) return false;
			}
			return true;
		}

		public WeaponToken()
		{
		}
		public override Telravo.ThreeArgEvent<Token,TokenKind,bool>  GetSignal()
		{
			return TokenEvent;
		}
	}
}
