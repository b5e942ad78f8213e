/*
 * Compares item tokens by two optional tests, an item id found in itemList and equal drop flags,
 * and hands out one static event shared by every instance.
 */
using UnityEngine;
using System.Collections.Generic;
using Telravo;

namespace Defense.Core.Assets
{
	[System.Serializable]
	public class ItemToken : Token
	{
		public List<ItemAsset> itemList;
		
		public bool drop;
		public bool _itemAssetId;
		public bool _drop;
		ItemAsset item;
		
		public static ThreeArgEvent<Token, TokenKind, bool> TokenEvent = new ThreeArgEvent<Token, TokenKind, bool> ();

	public override bool Matches (Token other)
	{
		var itemToken = other as ItemToken;
		// A null or empty itemList skips the id test, so any item passes it.
		if (_itemAssetId && itemList != null && itemList.Count > 0) {
			if (itemToken.item == null)
				return false;
			ItemAsset item = this.itemList.Find (asset => asset.id == itemToken.item.id);
			if (item == null)
				return false;
		}
		 
		if (_drop) {
			 
			if (drop != itemToken.drop)
				return false;
		}
		return true;
	}

	public ItemToken (ItemAsset itemAsset, bool isDrop, int count = 1)
	{
		item = itemAsset;
		// The count, 1 by default, is stored in playload.
		playload = count;
		drop = isDrop;

	}

	public override  ThreeArgEvent<Token, TokenKind, bool> GetSignal()
	{
		return TokenEvent;
	}

		public ItemToken ()
		{
		}

	}
}
