/*
 * Decides, for a combo asset with a left and a right color, whether any level-up object in the
 * collector's LevelUpItems holds runa assets whose colors fit a given rule, and if so appends that
 * combo asset to MatchedAssets. Each CollectAssetIf method builds a fresh ComboColorMatcher,
 * stores itself and the combo asset in it, and hands one of the matcher's predicates to
 * LevelUpItems.Find. Each predicate takes one or two values from the level-up object through
 * GetLinkedAsset, GetValueText, SaveToCache, GetCachedValue or GetStoredText and casts each to
 * RunaAsset. It then tests the color either as "equals colorLeft OR equals colorRight" or as
 * "differs from colorLeft AND equals colorRight". Several collect methods pass the same predicate,
 * so the Find argument, not the method name, decides which test runs.
 */
namespace Defense {
	public partial class AssetDataBaseManager : Telravo.Singleton<AssetDataBaseManager> {
		private sealed partial class AssetMatchCollector {
			/// <summary>
			/// Adds comboAsset when some item's GetStoredText asset has colorLeft or its
			/// GetCachedValue asset has colorRight; the two later FifthLeftOrFourthRight variants
			/// run this same test.
			/// </summary>
			internal void CollectAssetIfFifthLeftOrFourthRight(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				// A new matcher per call carries this call's combo asset into the predicate,
				// because a Predicate<T> receives only the list item and has no room for the asset
				// as a parameter.
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				// Find walks LevelUpItems in order and stops at the first item the predicate
				// accepts, so later items are never tested; on an empty list, or when no item
				// passes, it returns null.
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.FifthLeftOrFourthRight));
				// Only whether a match exists matters: the found item is not used, and the asset
				// is added at most once per call however many items would pass.
				if (found != null) {
					// The matcher holds the same reference as comboAsset; no earlier entry is
					// looked for here, so each successful call, including repeats for the same
					// asset, calls Add again.
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Matches when an item's SaveToCache asset color differs from colorLeft and its
			/// GetCachedValue asset color equals colorRight. Example with colorLeft X and
			/// colorRight Y: SaveToCache color Y with cached color Y passes; SaveToCache color X
			/// fails before GetCachedValue is called.
			/// </summary>
			internal void CollectAssetIfThirdNotLeftAndFourthRight(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.ThirdNotLeftAndFourthRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Requires the SaveToCache asset color to differ from colorLeft and the GetLinkedAsset
			/// asset color to equal colorRight; the same predicate backs the two later
			/// ThirdNotLeftAndFirstRight variants.
			/// </summary>
			internal void CollectAssetIfThirdNotLeftAndFirstRight(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.ThirdNotLeftAndFirstRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Requires the GetValueText asset color to differ from colorLeft and the GetStoredText
			/// asset color to equal colorRight.
			/// </summary>
			internal void CollectAssetIfSecondNotLeftAndFifthRight(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.SecondNotLeftAndFifthRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Passes when the GetLinkedAsset asset's color equals either combo color, so one asset
			/// is checked against both sides.
			/// </summary>
			internal void CollectAssetIfFirstLeftOrFirstRight(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.FirstLeftOrFirstRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Requires the GetCachedValue asset color to differ from colorLeft and the
			/// GetValueText asset color to equal colorRight.
			/// </summary>
			internal void CollectAssetIfFourthNotLeftAndSecondRight(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.FourthNotLeftAndSecondRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// MatchesComboColor forwards to FirstLeftOrSecondRight, so this adds the asset when
			/// the linked asset has colorLeft or the GetValueText asset has colorRight.
			/// </summary>
			internal void CollectAssetIfFirstLeftOrFirstRightAlt(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.MatchesComboColor));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// FifthLeftOrSecondRightAlt compares the GetStoredText color with colorLeft or the
			/// GetValueText color with colorRight, the same test as FifthLeftOrSecondRight.
			/// </summary>
			internal void CollectAssetIfFifthLeftOrSecondRight(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.FifthLeftOrSecondRightAlt));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Passes when the GetValueText asset has colorLeft or the GetCachedValue asset has
			/// colorRight.
			/// </summary>
			internal void CollectAssetIfSecondLeftOrFourthRight(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.SecondLeftOrFourthRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Runs the same FirstLeftOrFirstRight test as the earlier method of that name, giving
			/// the same result for the same inputs.
			/// </summary>
			internal void CollectAssetIfFirstLeftOrFirstRightAgain(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.FirstLeftOrFirstRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Uses FifthLeftOrSecondRightAlt, the same stored-text-left or value-text-right test
			/// as the other FifthLeftOrSecondRight collectors.
			/// </summary>
			internal void CollectAssetIfFifthLeftOrSecondRightAgain(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.FifthLeftOrSecondRightAlt));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Calls FirstLeftOrSecondRight directly; its outcome matches the collectors that go
			/// through MatchesComboColor.
			/// </summary>
			internal void CollectAssetIfFirstLeftOrSecondRight(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.FirstLeftOrSecondRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Requires the GetLinkedAsset asset color to differ from colorLeft and the
			/// GetStoredText asset color to equal colorRight.
			/// </summary>
			internal void CollectAssetIfFirstNotLeftAndFifthRight(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.FirstNotLeftAndFifthRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Passes when the GetStoredText asset has colorLeft or the SaveToCache asset has
			/// colorRight; SaveToCache is reached only when the first comparison fails.
			/// </summary>
			internal void CollectAssetIfFifthLeftOrThirdRight(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.FifthLeftOrThirdRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// SecondLeftOrFourthRightAlt has the same body as SecondLeftOrFourthRight: value-text
			/// color equals colorLeft or cached color equals colorRight.
			/// </summary>
			internal void CollectAssetIfSecondLeftOrFourthRightAlt(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.SecondLeftOrFourthRightAlt));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Another collector over FifthLeftOrSecondRightAlt; for the same list and asset it
			/// adds exactly when the other FifthLeftOrSecondRight collectors do.
			/// </summary>
			internal void CollectAssetIfFifthLeftOrSecondRightAgainTwo(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.FifthLeftOrSecondRightAlt));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Same predicate as the two methods above, so its outcome is identical for identical
			/// inputs.
			/// </summary>
			internal void CollectAssetIfFifthLeftOrSecondRightAgainThree(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.FifthLeftOrSecondRightAlt));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Passes when the GetValueText asset has colorLeft or the SaveToCache asset has
			/// colorRight.
			/// </summary>
			internal void CollectAssetIfSecondLeftOrThirdRight(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.SecondLeftOrThirdRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Uses ThirdNotLeftAndFourthRight, the same test as the first collector of that name.
			/// </summary>
			internal void CollectAssetIfThirdNotLeftAndFourthRightAgain(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.ThirdNotLeftAndFourthRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Uses SecondLeftOrFourthRight, the same value-text-left or cached-right test as the
			/// earlier collector.
			/// </summary>
			internal void CollectAssetIfSecondLeftOrFourthRightAgain(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.SecondLeftOrFourthRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Uses FifthLeftOrFourthRight, identical to the first collector in this group.
			/// </summary>
			internal void CollectAssetIfFifthLeftOrFourthRightAgain(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.FifthLeftOrFourthRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Requires the SaveToCache asset color to differ from colorLeft and the GetValueText
			/// asset color to equal colorRight.
			/// </summary>
			internal void CollectAssetIfThirdNotLeftAndSecondRight(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.ThirdNotLeftAndSecondRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Third collector over FifthLeftOrFourthRight; any of the three gives the same answer
			/// for a given list and asset.
			/// </summary>
			internal void CollectAssetIfFifthLeftOrFourthRightAgainTwo(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.FifthLeftOrFourthRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Passes when the SaveToCache asset has colorLeft or the GetCachedValue asset has
			/// colorRight.
			/// </summary>
			internal void CollectAssetIfThirdLeftOrFourthRight(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.ThirdLeftOrFourthRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Uses ThirdNotLeftAndFirstRight, the same test as the earlier collector of that name.
			/// </summary>
			internal void CollectAssetIfThirdNotLeftAndFirstRightAgain(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.ThirdNotLeftAndFirstRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Uses ThirdNotLeftAndFourthRight once more, so it adds exactly when the other two
			/// collectors of that name would.
			/// </summary>
			internal void CollectAssetIfThirdNotLeftAndFourthRightAgainTwo(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.ThirdNotLeftAndFourthRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Uses FifthLeftOrThirdRight, the same stored-text-left or SaveToCache-right test as
			/// the earlier collector.
			/// </summary>
			internal void CollectAssetIfFifthLeftOrThirdRightAgain(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.FifthLeftOrThirdRight));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}

			/// <summary>
			/// Goes through MatchesComboColor and so tests linked asset against colorLeft or value
			/// text against colorRight, not the SaveToCache and linked-asset pair used by
			/// ThirdNotLeftAndFirstRight.
			/// </summary>
			internal void CollectAssetIfThirdNotLeftAndFirstRightAlt(Defense.Core.Assets.RunaComboAsset comboAsset) {
				Defense.LevelUp.RunaLevelUpObject found;
				AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher matcher = new AssetDataBaseManager.AssetMatchCollector.ComboColorMatcher();
				matcher.Collector = this;
				matcher.ComboAsset = comboAsset;
				found = LevelUpItems.Find(new System.Predicate<Defense.LevelUp.RunaLevelUpObject>(matcher.MatchesComboColor));
				if (found != null) {
					MatchedAssets.Add(matcher.ComboAsset);
				}
			}
			private sealed partial class ComboColorMatcher {
				/// <summary>
				/// The combo whose colorLeft and colorRight every predicate reads; it must be set
				/// before the predicate reaches Find, otherwise reading its colors throws
				/// NullReferenceException.
				/// </summary>
				internal Defense.Core.Assets.RunaComboAsset ComboAsset;
				/// <summary>
				/// Each collect method points this at the collector that built the matcher.
				/// </summary>
				internal AssetDataBaseManager.AssetMatchCollector Collector;
				/// <summary>
				/// The || stops when the linked asset already has colorLeft, so GetValueText runs
				/// only otherwise. If an accessor returns something that is not a RunaAsset, the
				/// as-cast yields null and reading color throws NullReferenceException out of Find.
				/// </summary>
				internal bool FirstLeftOrSecondRight(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.GetLinkedAsset() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorLeft || ((object)levelUpObject.GetValueText() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				public ComboColorMatcher() {
				}

				/// <summary>
				/// Forwards to FirstLeftOrSecondRight unchanged, so both give the same answer for
				/// every item.
				/// </summary>
				internal bool MatchesComboColor(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return FirstLeftOrSecondRight(levelUpObject);
				}

				/// <summary>
				/// With &amp;&amp;, GetStoredText is called only when the cached value's color
				/// differs from colorLeft; when it equals colorLeft the result is false at once.
				/// </summary>
				internal bool FourthNotLeftAndFifthRight(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.GetCachedValue() as Defense.Core.Assets.RunaAsset).color != ComboAsset.colorLeft && ((object)levelUpObject.GetStoredText() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// Same body as FirstLeftOrSecondRight: linked asset against colorLeft,
				/// GetValueText asset against colorRight.
				/// </summary>
				internal bool FirstLeftOrSecondRightAgain(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.GetLinkedAsset() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorLeft || ((object)levelUpObject.GetValueText() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// Linked asset color against colorLeft, then, only if that fails, GetCachedValue
				/// color against colorRight.
				/// </summary>
				internal bool FirstLeftOrFourthRight(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.GetLinkedAsset() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorLeft || ((object)levelUpObject.GetCachedValue() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// Cached color must not be colorLeft; only then is the GetValueText color compared
				/// with colorRight.
				/// </summary>
				internal bool FourthNotLeftAndSecondRight(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.GetCachedValue() as Defense.Core.Assets.RunaAsset).color != ComboAsset.colorLeft && ((object)levelUpObject.GetValueText() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// SaveToCache is called first; GetValueText runs only when that color is not
				/// colorLeft.
				/// </summary>
				internal bool ThirdNotLeftAndSecondRight(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.SaveToCache() as Defense.Core.Assets.RunaAsset).color != ComboAsset.colorLeft && ((object)levelUpObject.GetValueText() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// GetLinkedAsset is called twice, the second time only when the first color is not
				/// colorLeft. Example: colorLeft X, colorRight Y, linked color Y gives false then
				/// true, so the item passes.
				/// </summary>
				internal bool FirstLeftOrFirstRight(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.GetLinkedAsset() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorLeft || ((object)levelUpObject.GetLinkedAsset() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// SaveToCache color must differ from colorLeft before the GetCachedValue color is
				/// checked against colorRight.
				/// </summary>
				internal bool ThirdNotLeftAndFourthRight(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.SaveToCache() as Defense.Core.Assets.RunaAsset).color != ComboAsset.colorLeft && ((object)levelUpObject.GetCachedValue() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// GetValueText color against colorLeft or, failing that, SaveToCache color against
				/// colorRight.
				/// </summary>
				internal bool SecondLeftOrThirdRight(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.GetValueText() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorLeft || ((object)levelUpObject.SaveToCache() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// Calls SaveToCache up to twice and passes when that color equals either combo
				/// color.
				/// </summary>
				internal bool ThirdLeftOrThirdRight(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.SaveToCache() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorLeft || ((object)levelUpObject.SaveToCache() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// Same body as ThirdNotLeftAndFourthRight, so the two are interchangeable as
				/// predicates.
				/// </summary>
				internal bool ThirdNotLeftAndFourthRightAlt(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.SaveToCache() as Defense.Core.Assets.RunaAsset).color != ComboAsset.colorLeft && ((object)levelUpObject.GetCachedValue() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// GetValueText color must not be colorLeft; only then is the GetStoredText color
				/// compared with colorRight.
				/// </summary>
				internal bool SecondNotLeftAndFifthRight(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.GetValueText() as Defense.Core.Assets.RunaAsset).color != ComboAsset.colorLeft && ((object)levelUpObject.GetStoredText() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// GetStoredText color against colorLeft or, failing that, GetValueText color
				/// against colorRight.
				/// </summary>
				internal bool FifthLeftOrSecondRight(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.GetStoredText() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorLeft || ((object)levelUpObject.GetValueText() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// Same body as ThirdNotLeftAndSecondRight.
				/// </summary>
				internal bool ThirdNotLeftAndSecondRightAlt(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.SaveToCache() as Defense.Core.Assets.RunaAsset).color != ComboAsset.colorLeft && ((object)levelUpObject.GetValueText() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// GetStoredText color against colorLeft, else SaveToCache color against
				/// colorRight.
				/// </summary>
				internal bool FifthLeftOrThirdRight(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.GetStoredText() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorLeft || ((object)levelUpObject.SaveToCache() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// Both checks read the linked asset, so this holds only when its color equals
				/// colorRight and colorRight differs from colorLeft. Example: left X, right Y,
				/// color Y passes; if left and right are both Y, no item can pass.
				/// </summary>
				internal bool FirstNotLeftAndFirstRight(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.GetLinkedAsset() as Defense.Core.Assets.RunaAsset).color != ComboAsset.colorLeft && ((object)levelUpObject.GetLinkedAsset() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// Same body as FifthLeftOrSecondRight.
				/// </summary>
				internal bool FifthLeftOrSecondRightAlt(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.GetStoredText() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorLeft || ((object)levelUpObject.GetValueText() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// Same body as SecondLeftOrThirdRight.
				/// </summary>
				internal bool SecondLeftOrThirdRightAlt(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.GetValueText() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorLeft || ((object)levelUpObject.SaveToCache() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// SaveToCache color against colorLeft, else GetCachedValue color against
				/// colorRight.
				/// </summary>
				internal bool ThirdLeftOrFourthRight(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.SaveToCache() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorLeft || ((object)levelUpObject.GetCachedValue() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// GetValueText color against colorLeft, else GetCachedValue color against
				/// colorRight.
				/// </summary>
				internal bool SecondLeftOrFourthRight(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.GetValueText() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorLeft || ((object)levelUpObject.GetCachedValue() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// SaveToCache color against colorLeft, else GetStoredText color against
				/// colorRight.
				/// </summary>
				internal bool ThirdLeftOrFifthRight(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.SaveToCache() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorLeft || ((object)levelUpObject.GetStoredText() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// Same body as SecondLeftOrFourthRight.
				/// </summary>
				internal bool SecondLeftOrFourthRightAlt(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.GetValueText() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorLeft || ((object)levelUpObject.GetCachedValue() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// Linked asset color must not be colorLeft; only then is the GetStoredText color
				/// compared with colorRight.
				/// </summary>
				internal bool FirstNotLeftAndFifthRight(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.GetLinkedAsset() as Defense.Core.Assets.RunaAsset).color != ComboAsset.colorLeft && ((object)levelUpObject.GetStoredText() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// SaveToCache color must not be colorLeft; only then is the linked asset color
				/// compared with colorRight.
				/// </summary>
				internal bool ThirdNotLeftAndFirstRight(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.SaveToCache() as Defense.Core.Assets.RunaAsset).color != ComboAsset.colorLeft && ((object)levelUpObject.GetLinkedAsset() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// Same body as FirstLeftOrFirstRight, including the possible second GetLinkedAsset
				/// call.
				/// </summary>
				internal bool FirstLeftOrFirstRightAlt(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.GetLinkedAsset() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorLeft || ((object)levelUpObject.GetLinkedAsset() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}

				/// <summary>
				/// GetStoredText color against colorLeft, else GetCachedValue color against
				/// colorRight. Example: left X, right Y, stored color Z and cached color Y passes
				/// on the second check.
				/// </summary>
				internal bool FifthLeftOrFourthRight(Defense.LevelUp.RunaLevelUpObject levelUpObject) {
					return ((object)levelUpObject.GetStoredText() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorLeft || ((object)levelUpObject.GetCachedValue() as Defense.Core.Assets.RunaAsset).color == ComboAsset.colorRight;
				}
			}
		}
	}
}
