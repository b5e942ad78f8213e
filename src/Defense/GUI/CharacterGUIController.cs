/*
 * Keeps one status bar per character and drives it from gameplay calls. The first Show call made
 * while the bar is visible creates it from this component's transform through the
 * InfograficGUIController singleton, and later calls only update its values. Show methods with
 * four value/max pairs build a hero-style bar and send each pair to one of four tracks. Show
 * methods with one value build a unit-style bar, fill its primary track against a fixed maximum
 * and may switch the bar on or off. Apply*Mask methods forward a MaskAsset to the bar, and every
 * Show and Apply call is skipped while the shared isHidden flag is set.
 */
namespace Defense.GUI
{
	using Defense.Core.Assets;
	using Telravo;
	using System;
	using UnityEngine;

	public class CharacterGUIController : MonoBehaviour
	{
		/// <summary>
		/// The single bar shared by every method. It stays null until a Show call creates it, and
		/// the Destroy methods never reset it to null.
		/// </summary>
		private GUIProgressCharacterController progressBar;
		/// <summary>
		/// While true, every Show and Apply call returns without touching the bar or creating one.
		/// Hide and DeactivateSiegeBar set it. The Activate methods clear it, and so do
		/// DeactivateBarUnhidden and DeactivateLoadBar.
		/// </summary>
		private bool isHidden;

		/// <summary>
		/// Reactivates an existing bar and clears isHidden even when no bar exists yet, so the next
		/// Show call can create one.
		/// </summary>
		public void ActivateMoraleBar()
		{
			if (this.progressBar != null)
			{
				this.progressBar.gameObject.SetActive(true);
			}
			// Cleared outside the null check so that a character hidden before its bar was ever
			// built can still get one later.
			this.isHidden = false;
			return;
		}

		/// <summary>
		/// Unless hidden, hands the mask to ResetMask. The field is dereferenced with no null
		/// check, so a Show call must already have created the bar. A mask sent while hidden is
		/// dropped, not deferred until the bar is reactivated.
		/// </summary>
		internal void ApplyGateMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				// The hidden check above means this line only runs for a visible character.
				this.progressBar.ResetMask(mask);
			}
			return;
		}

		/// <summary>
		/// Same pattern as ApplyGateMask, also using ResetMask. It needs a bar created by an
		/// earlier Show call.
		/// </summary>
		internal void ApplyRageMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.ResetMask(mask);
			}
			return;
		}

		/// <summary>
		/// Builds a hero bar at the UI root on first use. It then fills primary and secondary
		/// through their Progress setters, top through SetTopBarProgress and bottom through
		/// SetBottomBarValue.
		/// </summary>
		internal void ShowDawnBarFull(Vector2 offset, float scale, float primaryValue, float secondaryValue, float topValue, float bottomValue, float primaryMax, float secondaryMax, float topMax, float bottomMax)
		{
			// The field is copied before the hidden check. The null test below reads this copy,
			// which still holds the field's current value at that point.
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				// Creation happens only on the first visible call, so offset and scale take effect
				// only then. For example, a second call with a different offset keeps the old
				// placement and just refreshes the four tracks.
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateHeroBarUiRoot(base.transform, offset, scale);
				}
				// Each value is paired with its own maximum, so primaryValue 30 with primaryMax
				// 120 reaches SetPrimaryProgress unchanged as (30, 120).
				this.progressBar.SetPrimaryProgress(primaryValue, primaryMax);
				this.progressBar.SetSecondaryProgress(secondaryValue, secondaryMax);
				this.progressBar.SetTopBarProgress(topValue, topMax);
				this.progressBar.SetBottomBarValue(bottomValue, bottomMax);
			}
			return;
		}

		/// <summary>
		/// Creates its bar through CreateHeroBarAtUiRoot. Top and bottom use the Level setters,
		/// while primary and secondary use the Progress setters.
		/// </summary>
		internal void ShowNightBarFull(Vector2 offset, float scale, float primaryValue, float secondaryValue, float topValue, float bottomValue, float primaryMax, float secondaryMax, float topMax, float bottomMax)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateHeroBarAtUiRoot(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(primaryValue, primaryMax);
				this.progressBar.SetSecondaryProgress(secondaryValue, secondaryMax);
				this.progressBar.SetTopBarLevel(topValue, topMax);
				this.progressBar.SetBottomBarLevel(bottomValue, bottomMax);
			}
			return;
		}

		/// <summary>
		/// Another ResetMask forwarder. It does nothing while hidden and throws if no bar has been
		/// created yet.
		/// </summary>
		internal void ApplyCoreMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.ResetMask(mask);
			}
			return;
		}

		/// <summary>
		/// Unit-bar variant: creates the bar through CreateUnitBarUiRoot and fills only the primary
		/// track, always against the fixed maximum passed below.
		/// </summary>
		internal void ShowThornBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateUnitBarUiRoot(base.transform, offset, scale);
				}
				// The maximum comes from the constant here, not from the caller, so only value
				// varies between calls.
				this.progressBar.SetPrimaryProgress(value, 1961f);
				// The visibility switch runs only when the bar's isActiveAndEnabled matches
				// whether value equals 890. Trace: an active bar given 890 yields true == true,
				// then SetActive(890 == 924) switches it off. An inactive bar given 924 yields
				// false == false, then SetActive(true) switches it on.
				if (this.progressBar.isActiveAndEnabled == (value == 890f))
				{
					var num = value == 924f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		/// <summary>
		/// Unlike the Reset group, this forwards to RemoveMask. It has the same hidden guard and
		/// needs an existing bar.
		/// </summary>
		internal void ApplyFlameMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.RemoveMask(mask);
			}
			return;
		}

		internal void ApplyEnergyMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.ResetMask(mask);
			}
			return;
		}

		/// <summary>
		/// Destroys the bar's GameObject but leaves the field set. Unity's overloaded == reports a
		/// destroyed object as null once destruction completes at the end of the frame, so a later
		/// Show call then builds a new bar.
		/// </summary>
		public void DestroyPrimaryBar()
		{
			var obj = this.progressBar;
			if (obj != null)
			{
				// Destroy is deferred by Unity, so in the same frame the field still compares
				// non-null and Show calls still write to the old bar.
				UnityEngine.Object.Destroy(obj.gameObject);
			}
			return;
		}

		/// <summary>
		/// Uses CreateHeroBar and the Progress setter on all four tracks.
		/// </summary>
		internal void ShowCoreBarFull(Vector2 offset, float scale, float primaryValue, float secondaryValue, float topValue, float bottomValue, float primaryMax, float secondaryMax, float topMax, float bottomMax)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateHeroBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(primaryValue, primaryMax);
				this.progressBar.SetSecondaryProgress(secondaryValue, secondaryMax);
				this.progressBar.SetTopBarProgress(topValue, topMax);
				this.progressBar.SetBottomBarProgress(bottomValue, bottomMax);
			}
			return;
		}

		/// <summary>
		/// Same teardown as DestroyPrimaryBar. isHidden is left unchanged, so a hidden character
		/// gets no new bar until it is reactivated.
		/// </summary>
		public void DestroyFuryBar()
		{
			var obj = this.progressBar;
			if (obj != null)
			{
				UnityEngine.Object.Destroy(obj.gameObject);
			}
			return;
		}

		public void DestroyShieldBar()
		{
			var obj = this.progressBar;
			if (obj != null)
			{
				UnityEngine.Object.Destroy(obj.gameObject);
			}
			return;
		}

		public void DestroyBuffBar()
		{
			var obj = this.progressBar;
			if (obj != null)
			{
				UnityEngine.Object.Destroy(obj.gameObject);
			}
			return;
		}

		/// <summary>
		/// Hero bar at the UI root. The secondary track goes through SetSecondaryLevel, and top and
		/// bottom go through the Value setters.
		/// </summary>
		internal void ShowBuffBarFull(Vector2 offset, float scale, float primaryValue, float secondaryValue, float topValue, float bottomValue, float primaryMax, float secondaryMax, float topMax, float bottomMax)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateHeroBarUiRoot(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(primaryValue, primaryMax);
				this.progressBar.SetSecondaryLevel(secondaryValue, secondaryMax);
				this.progressBar.SetTopBarValue(topValue, topMax);
				this.progressBar.SetBottomBarValue(bottomValue, bottomMax);
			}
			return;
		}

		/// <summary>
		/// Forwards to AddMask. A mask sent while hidden is lost, so any caller that needs it must
		/// send it again after an Activate call.
		/// </summary>
		internal void ApplyVigorMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		internal void ApplyBridgeMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		internal void ApplyDawnMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.ResetMask(mask);
			}
			return;
		}

		/// <summary>
		/// Creates its bar with CreateUnitBar, and the fixed maximum for the primary track is 220.
		/// </summary>
		internal void ShowMoraleBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateUnitBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(value, 220f);
				// Trace: an inactive bar given 50 yields false == false, then SetActive(50 != 222)
				// switches it on. An active bar given 1448 yields true == true, and SetActive(1448
				// != 222) keeps it on.
				if (this.progressBar.isActiveAndEnabled == (value == 1448f))
				{
					var num = value != 222f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		internal void ApplyManaMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		/// <summary>
		/// Creates its bar with InstantiateUnitProgressBar and fills the primary track against
		/// 1714.
		/// </summary>
		internal void ShowAlertBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.InstantiateUnitProgressBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(value, 1714f);
				// Trace: an inactive bar given 552 yields false == false, then SetActive(552 !=
				// 552) leaves it off. Any other value except 948 turns it on.
				if (this.progressBar.isActiveAndEnabled == (value == 948f))
				{
					var num = value != 552f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		/// <summary>
		/// Hero bar from CreateHeroBar. Primary uses SetPrimaryValue, secondary uses
		/// SetSecondaryLevel, top uses SetTopBarProgress and bottom uses SetBottomBarValue.
		/// </summary>
		internal void ShowTertiaryBarFull(Vector2 offset, float scale, float primaryValue, float secondaryValue, float topValue, float bottomValue, float primaryMax, float secondaryMax, float topMax, float bottomMax)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateHeroBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryValue(primaryValue, primaryMax);
				this.progressBar.SetSecondaryLevel(secondaryValue, secondaryMax);
				this.progressBar.SetTopBarProgress(topValue, topMax);
				this.progressBar.SetBottomBarValue(bottomValue, bottomMax);
			}
			return;
		}

		/// <summary>
		/// Unit bar at the UI root whose primary track is filled through SetPrimaryValue with
		/// maximum 873.
		/// </summary>
		internal void ShowMinionBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateUnitBarUiRoot(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryValue(value, 873f);
				// Trace: an active bar given 122 yields true == true, and SetActive(122 != 631)
				// keeps it active. An inactive bar given 631 stays off, and one given any other
				// value except 122 is turned on.
				if (this.progressBar.isActiveAndEnabled == (value == 122f))
				{
					var num = value != 631f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		internal void ApplyArmorMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.ResetMask(mask);
			}
			return;
		}

		internal void ApplyBannerMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		/// <summary>
		/// Unit bar at the UI root, filled against 1297, with an equality test in both the
		/// condition and the new state.
		/// </summary>
		internal void ShowFrostBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateUnitBarUiRoot(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(value, 1297f);
				// Trace: an active bar given 1224 is switched off because 1224 is not 1279. An
				// inactive bar given 1279 is switched on, and an inactive bar given any other
				// value except 1224 is set inactive again, which leaves it unchanged.
				if (this.progressBar.isActiveAndEnabled == (value == 1224f))
				{
					var num = value == 1279f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		/// <summary>
		/// Unit bar from InstantiateUnitProgressBar. Both comparisons use 100, so the switch only
		/// ever moves the bar toward "inactive at 100, active otherwise".
		/// </summary>
		internal void ShowNightBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.InstantiateUnitProgressBar(base.transform, offset, scale);
				}
				// The maximum passed here is 0, unlike the other unit-bar variants.
				this.progressBar.SetPrimaryProgress(value, 0f);
				// Trace: an active bar given 100 yields true == true, then SetActive(false). An
				// inactive bar given 40 yields false == false, then SetActive(true). An active bar
				// at 40 or an inactive one at 100 is left as it is.
				if (this.progressBar.isActiveAndEnabled == (value == 100f))
				{
					var num = value != 100f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		/// <summary>
		/// Hero bar at the UI root. Secondary uses SetSecondaryLevel, top uses SetTopBarValue and
		/// bottom uses SetBottomBarProgress.
		/// </summary>
		internal void ShowSecondaryBarFull(Vector2 offset, float scale, float primaryValue, float secondaryValue, float topValue, float bottomValue, float primaryMax, float secondaryMax, float topMax, float bottomMax)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateHeroBarUiRoot(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(primaryValue, primaryMax);
				this.progressBar.SetSecondaryLevel(secondaryValue, secondaryMax);
				this.progressBar.SetTopBarValue(topValue, topMax);
				this.progressBar.SetBottomBarProgress(bottomValue, bottomMax);
			}
			return;
		}

		internal void ApplyFocusMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		public void DestroyCooldownBar()
		{
			var obj = this.progressBar;
			if (obj != null)
			{
				UnityEngine.Object.Destroy(obj.gameObject);
			}
			return;
		}

		/// <summary>
		/// Unit bar from InstantiateUnitProgressBar, filled against 666.
		/// </summary>
		internal void ShowLoadBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.InstantiateUnitProgressBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(value, 666f);
				// Trace: an inactive bar given 1540 yields false == false, then SetActive(1540 !=
				// 1540) keeps it off. An inactive bar given 10 is switched on.
				if (this.progressBar.isActiveAndEnabled == (value == 782f))
				{
					var num = value != 1540f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		internal void ApplyPierceMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		internal void ApplyLifestealMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		public void DestroyAlertBar()
		{
			var obj = this.progressBar;
			if (obj != null)
			{
				UnityEngine.Object.Destroy(obj.gameObject);
			}
			return;
		}

		/// <summary>
		/// Unit bar at the UI root, filled against 1670.
		/// </summary>
		internal void ShowFuryBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateUnitBarUiRoot(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(value, 1670f);
				// Trace: an active bar given 183 is switched off because 183 is not 1774. An
				// inactive bar given 1774 is switched on.
				if (this.progressBar.isActiveAndEnabled == (value == 183f))
				{
					var num = value == 1774f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		internal void ApplyTempestMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.ResetMask(mask);
			}
			return;
		}

		/// <summary>
		/// Hero bar from InstantiateHeroProgressBar. Primary uses SetPrimaryValue, secondary uses
		/// SetSecondaryLevel, and top and bottom use the Level setters.
		/// </summary>
		internal void ShowHeroBarShielded(Vector2 offset, float scale, float primaryValue, float secondaryValue, float topValue, float bottomValue, float primaryMax, float secondaryMax, float topMax, float bottomMax)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.InstantiateHeroProgressBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryValue(primaryValue, primaryMax);
				this.progressBar.SetSecondaryLevel(secondaryValue, secondaryMax);
				this.progressBar.SetTopBarLevel(topValue, topMax);
				this.progressBar.SetBottomBarLevel(bottomValue, bottomMax);
			}
			return;
		}

		internal void ApplyRegenMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.ResetMask(mask);
			}
			return;
		}

		internal void ApplyLightningMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		public void DestroyStaminaBar()
		{
			var obj = this.progressBar;
			if (obj != null)
			{
				UnityEngine.Object.Destroy(obj.gameObject);
			}
			return;
		}

		/// <summary>
		/// Hero bar at the UI root. Primary and secondary use Progress, and top and bottom use
		/// Level.
		/// </summary>
		internal void ShowThornBarFull(Vector2 offset, float scale, float primaryValue, float secondaryValue, float topValue, float bottomValue, float primaryMax, float secondaryMax, float topMax, float bottomMax)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateHeroBarUiRoot(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(primaryValue, primaryMax);
				this.progressBar.SetSecondaryProgress(secondaryValue, secondaryMax);
				this.progressBar.SetTopBarLevel(topValue, topMax);
				this.progressBar.SetBottomBarLevel(bottomValue, bottomMax);
			}
			return;
		}

		public void DestroyFrostBar()
		{
			var obj = this.progressBar;
			if (obj != null)
			{
				UnityEngine.Object.Destroy(obj.gameObject);
			}
			return;
		}

		/// <summary>
		/// Hero bar from InstantiateHeroProgressBar. Top uses Progress and bottom uses Value.
		/// </summary>
		internal void ShowHeroBarFull(Vector2 offset, float scale, float primaryValue, float secondaryValue, float topValue, float bottomValue, float primaryMax, float secondaryMax, float topMax, float bottomMax)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.InstantiateHeroProgressBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(primaryValue, primaryMax);
				this.progressBar.SetSecondaryProgress(secondaryValue, secondaryMax);
				this.progressBar.SetTopBarProgress(topValue, topMax);
				this.progressBar.SetBottomBarValue(bottomValue, bottomMax);
			}
			return;
		}

		/// <summary>
		/// Hero bar through CreateHeroBarAtUiRoot. Top and bottom use the Value setters.
		/// </summary>
		internal void ShowVenomBarFull(Vector2 offset, float scale, float primaryValue, float secondaryValue, float topValue, float bottomValue, float primaryMax, float secondaryMax, float topMax, float bottomMax)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateHeroBarAtUiRoot(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(primaryValue, primaryMax);
				this.progressBar.SetSecondaryProgress(secondaryValue, secondaryMax);
				this.progressBar.SetTopBarValue(topValue, topMax);
				this.progressBar.SetBottomBarValue(bottomValue, bottomMax);
			}
			return;
		}

		/// <summary>
		/// Unit bar at the UI root, filled against 552.
		/// </summary>
		internal void ShowRamBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateUnitBarUiRoot(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(value, 552f);
				// Trace: an inactive bar given 871 stays off because SetActive(871 != 871) is
				// false. An active bar given 1413 stays on.
				if (this.progressBar.isActiveAndEnabled == (value == 1413f))
				{
					var num = value != 871f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		internal void ApplyHealthMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.ResetMask(mask);
			}
			return;
		}

		/// <summary>
		/// Unit bar from InstantiateUnitProgressBar, with the primary track filled through
		/// SetPrimaryValue against 1157.
		/// </summary>
		internal void ShowProgressBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.InstantiateUnitProgressBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryValue(value, 1157f);
				// Trace: an inactive bar given 300 yields false == false, then SetActive(300 !=
				// 622) switches it on. An inactive bar given 622 stays off.
				if (this.progressBar.isActiveAndEnabled == (value == 424f))
				{
					var num = value != 622f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		/// <summary>
		/// RemoveMask forwarder. It has the same hidden guard and expects an existing bar.
		/// </summary>
		internal void ApplyNightMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.RemoveMask(mask);
			}
			return;
		}

		internal void ApplyMinionMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.RemoveMask(mask);
			}
			return;
		}

		internal void ApplyShieldBarMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		internal void ApplyRamMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		internal void ApplyStunMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.RemoveMask(mask);
			}
			return;
		}

		internal void ApplyDuskMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.RemoveMask(mask);
			}
			return;
		}

		internal void ApplyWallMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.RemoveMask(mask);
			}
			return;
		}

		internal void ApplyCurseMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.RemoveMask(mask);
			}
			return;
		}

		public void DestroyCoreBar()
		{
			var obj = this.progressBar;
			if (obj != null)
			{
				UnityEngine.Object.Destroy(obj.gameObject);
			}
			return;
		}

		public void DestroyFlameBar()
		{
			var obj = this.progressBar;
			if (obj != null)
			{
				UnityEngine.Object.Destroy(obj.gameObject);
			}
			return;
		}

		/// <summary>
		/// Behaves exactly like Hide. It switches an existing bar off and sets isHidden even when
		/// no bar exists, so no Show call can create one until an Activate call clears the flag.
		/// </summary>
		public void DeactivateSiegeBar()
		{
			if (this.progressBar != null)
			{
				this.progressBar.gameObject.SetActive(false);
			}
			this.isHidden = true;
			return;
		}

		/// <summary>
		/// Sets isHidden outside the null check, so the flag is set even when no bar exists yet.
		/// </summary>
		public void Hide()
		{
			if (this.progressBar != null)
			{
				this.progressBar.gameObject.SetActive(false);
			}
			this.isHidden = true;
			return;
		}

		public void DestroyThornBar()
		{
			var obj = this.progressBar;
			if (obj != null)
			{
				UnityEngine.Object.Destroy(obj.gameObject);
			}
			return;
		}

		internal void ApplyThornMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.RemoveMask(mask);
			}
			return;
		}

		/// <summary>
		/// Hero bar through CreateHeroBarAtUiRoot. Primary uses Value, secondary uses Level, top
		/// uses Level and bottom uses Value.
		/// </summary>
		internal void ShowFlameBarFull(Vector2 offset, float scale, float primaryValue, float secondaryValue, float topValue, float bottomValue, float primaryMax, float secondaryMax, float topMax, float bottomMax)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateHeroBarAtUiRoot(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryValue(primaryValue, primaryMax);
				this.progressBar.SetSecondaryLevel(secondaryValue, secondaryMax);
				this.progressBar.SetTopBarLevel(topValue, topMax);
				this.progressBar.SetBottomBarValue(bottomValue, bottomMax);
			}
			return;
		}

		internal void ApplyRallyMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.ResetMask(mask);
			}
			return;
		}

		internal void ApplyShieldMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.RemoveMask(mask);
			}
			return;
		}

		/// <summary>
		/// Hero bar from InstantiateHeroProgressBar. Top uses Level and bottom uses Progress.
		/// </summary>
		internal void ShowRageBarFull(Vector2 offset, float scale, float primaryValue, float secondaryValue, float topValue, float bottomValue, float primaryMax, float secondaryMax, float topMax, float bottomMax)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.InstantiateHeroProgressBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(primaryValue, primaryMax);
				this.progressBar.SetSecondaryProgress(secondaryValue, secondaryMax);
				this.progressBar.SetTopBarLevel(topValue, topMax);
				this.progressBar.SetBottomBarProgress(bottomValue, bottomMax);
			}
			return;
		}

		/// <summary>
		/// Unit bar from InstantiateUnitProgressBar, filled against 1031.
		/// </summary>
		internal void ShowWarningBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.InstantiateUnitProgressBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(value, 1031f);
				// Trace: an active bar given 266 is switched off because 266 is not 1826. An
				// inactive bar given 1826 is switched on.
				if (this.progressBar.isActiveAndEnabled == (value == 266f))
				{
					var num = value == 1826f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		internal void ApplyFuryMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		/// <summary>
		/// Unit bar from InstantiateUnitProgressBar, with the primary track filled through
		/// SetPrimaryValue against 468.
		/// </summary>
		internal void ShowCooldownBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.InstantiateUnitProgressBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryValue(value, 468f);
				// Trace: an inactive bar given 903 yields false == false, then SetActive(true). An
				// active bar given 1445 is switched off.
				if (this.progressBar.isActiveAndEnabled == (value == 1445f))
				{
					var num = value == 903f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		/// <summary>
		/// Switches the bar off but leaves isHidden false, so Show and Apply calls keep updating
		/// it. The four-track Show methods never call SetActive and leave it off, while a
		/// single-value Show call can switch it back on through its visibility test.
		/// </summary>
		public void DeactivateBarUnhidden()
		{
			if (this.progressBar != null)
			{
				this.progressBar.gameObject.SetActive(false);
			}
			this.isHidden = false;
			return;
		}

		public void ActivateSiegeBar()
		{
			if (this.progressBar != null)
			{
				this.progressBar.gameObject.SetActive(true);
			}
			this.isHidden = false;
			return;
		}

		/// <summary>
		/// Same effect as DeactivateBarUnhidden: the bar is switched off and isHidden stays false.
		/// </summary>
		public void DeactivateLoadBar()
		{
			if (this.progressBar != null)
			{
				this.progressBar.gameObject.SetActive(false);
			}
			this.isHidden = false;
			return;
		}

		/// <summary>
		/// Unit bar from InstantiateUnitProgressBar, filled through SetPrimaryValue against 1788.
		/// </summary>
		internal void ShowIceBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.InstantiateUnitProgressBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryValue(value, 1788f);
				// Trace: an inactive bar given 1605 stays off. An inactive bar given 500 is
				// switched on, and an active bar given 1181 stays on.
				if (this.progressBar.isActiveAndEnabled == (value == 1181f))
				{
					var num = value != 1605f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		/// <summary>
		/// Same as the other Activate methods: it switches an existing bar on and clears isHidden.
		/// </summary>
		public void ActivateBarAndUnlock()
		{
			if (this.progressBar != null)
			{
				this.progressBar.gameObject.SetActive(true);
			}
			this.isHidden = false;
			return;
		}

		internal void ApplyChillMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.ResetMask(mask);
			}
			return;
		}

		internal void ApplyFrostMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		internal void ApplyStealthMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.RemoveMask(mask);
			}
			return;
		}

		/// <summary>
		/// Unit bar from CreateUnitBar, filled through SetPrimaryValue against 1621.
		/// </summary>
		internal void ShowPrimaryBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateUnitBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryValue(value, 1621f);
				// Trace: an active bar given 1671 is switched off because 1671 is not 1441. An
				// inactive bar given 1441 is switched on.
				if (this.progressBar.isActiveAndEnabled == (value == 1671f))
				{
					var num = value == 1441f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		/// <summary>
		/// Unit bar from CreateUnitBar, filled against 449.
		/// </summary>
		internal void ShowHealthBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateUnitBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(value, 449f);
				// Trace: an active bar given 13 is switched off because 13 is not 1984. An
				// inactive bar given 1984 is switched on, and any other value leaves an inactive
				// bar off.
				if (this.progressBar.isActiveAndEnabled == (value == 13f))
				{
					var num = value == 1984f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		/// <summary>
		/// Unit bar from CreateUnitBar, filled through SetPrimaryValue against 762.
		/// </summary>
		internal void ShowVenomBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateUnitBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryValue(value, 762f);
				// Trace: an inactive bar given 351 stays off. An active bar given 1760 stays on
				// because 1760 is not 351.
				if (this.progressBar.isActiveAndEnabled == (value == 1760f))
				{
					var num = value != 351f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		internal void ApplyTauntMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.RemoveMask(mask);
			}
			return;
		}

		/// <summary>
		/// Hero bar at the UI root. Primary uses Value, secondary uses Level, top uses Progress and
		/// bottom uses Level.
		/// </summary>
		internal void ShowQuaternaryBarFull(Vector2 offset, float scale, float primaryValue, float secondaryValue, float topValue, float bottomValue, float primaryMax, float secondaryMax, float topMax, float bottomMax)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateHeroBarUiRoot(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryValue(primaryValue, primaryMax);
				this.progressBar.SetSecondaryLevel(secondaryValue, secondaryMax);
				this.progressBar.SetTopBarProgress(topValue, topMax);
				this.progressBar.SetBottomBarLevel(bottomValue, bottomMax);
			}
			return;
		}

		internal void ApplyFlagMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		internal void ApplyTimerMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		internal void ApplyChargeMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.RemoveMask(mask);
			}
			return;
		}

		/// <summary>
		/// Unit bar from CreateUnitBar, filled through SetPrimaryValue against 1618.
		/// </summary>
		internal void ShowExperienceBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateUnitBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryValue(value, 1618f);
				// Trace: an inactive bar given 1617 stays off. An inactive bar given 1616 is
				// switched on.
				if (this.progressBar.isActiveAndEnabled == (value == 694f))
				{
					var num = value != 1617f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		internal void ApplyIceMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		/// <summary>
		/// Hero bar from CreateHeroBar. Primary uses Value, secondary uses Progress, top uses Value
		/// and bottom uses Progress.
		/// </summary>
		internal void ShowBuffBarShielded(Vector2 offset, float scale, float primaryValue, float secondaryValue, float topValue, float bottomValue, float primaryMax, float secondaryMax, float topMax, float bottomMax)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateHeroBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryValue(primaryValue, primaryMax);
				this.progressBar.SetSecondaryProgress(secondaryValue, secondaryMax);
				this.progressBar.SetTopBarValue(topValue, topMax);
				this.progressBar.SetBottomBarProgress(bottomValue, bottomMax);
			}
			return;
		}

		public void ActivateRamBar()
		{
			if (this.progressBar != null)
			{
				this.progressBar.gameObject.SetActive(true);
			}
			this.isHidden = false;
			return;
		}

		internal void ApplyHasteMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.RemoveMask(mask);
			}
			return;
		}

		internal void ApplyLoadMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.ResetMask(mask);
			}
			return;
		}

		/// <summary>
		/// Hero bar through CreateHeroBarAtUiRoot. Primary uses Value, secondary uses Progress, top
		/// uses Level and bottom uses Value.
		/// </summary>
		internal void ShowDuskBarFull(Vector2 offset, float scale, float primaryValue, float secondaryValue, float topValue, float bottomValue, float primaryMax, float secondaryMax, float topMax, float bottomMax)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateHeroBarAtUiRoot(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryValue(primaryValue, primaryMax);
				this.progressBar.SetSecondaryProgress(secondaryValue, secondaryMax);
				this.progressBar.SetTopBarLevel(topValue, topMax);
				this.progressBar.SetBottomBarValue(bottomValue, bottomMax);
			}
			return;
		}

		internal void ApplyBurnMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.ResetMask(mask);
			}
			return;
		}

		internal void ApplyTowerMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.RemoveMask(mask);
			}
			return;
		}

		internal void ApplyGuardMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.RemoveMask(mask);
			}
			return;
		}

		/// <summary>
		/// Hero bar at the UI root. Secondary and top use Level, and bottom uses Value.
		/// </summary>
		internal void ShowTimerBarFull(Vector2 offset, float scale, float primaryValue, float secondaryValue, float topValue, float bottomValue, float primaryMax, float secondaryMax, float topMax, float bottomMax)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateHeroBarUiRoot(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(primaryValue, primaryMax);
				this.progressBar.SetSecondaryLevel(secondaryValue, secondaryMax);
				this.progressBar.SetTopBarLevel(topValue, topMax);
				this.progressBar.SetBottomBarValue(bottomValue, bottomMax);
			}
			return;
		}

		internal void ApplyBossMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		internal void ApplyHeroMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.RemoveMask(mask);
			}
			return;
		}

		public void DestroyManaBar()
		{
			var obj = this.progressBar;
			if (obj != null)
			{
				UnityEngine.Object.Destroy(obj.gameObject);
			}
			return;
		}

		public void DestroyGuardBar()
		{
			var obj = this.progressBar;
			if (obj != null)
			{
				UnityEngine.Object.Destroy(obj.gameObject);
			}
			return;
		}

		internal void ApplyVenomMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		/// <summary>
		/// Hero bar through CreateHeroBarAtUiRoot. Secondary uses Level, and top and bottom use
		/// Progress.
		/// </summary>
		internal void ShowPrimaryBarFull(Vector2 offset, float scale, float primaryValue, float secondaryValue, float topValue, float bottomValue, float primaryMax, float secondaryMax, float topMax, float bottomMax)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateHeroBarAtUiRoot(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(primaryValue, primaryMax);
				this.progressBar.SetSecondaryLevel(secondaryValue, secondaryMax);
				this.progressBar.SetTopBarProgress(topValue, topMax);
				this.progressBar.SetBottomBarProgress(bottomValue, bottomMax);
			}
			return;
		}

		public void ActivateBarUnhidden()
		{
			if (this.progressBar != null)
			{
				this.progressBar.gameObject.SetActive(true);
			}
			this.isHidden = false;
			return;
		}

		internal void ApplySlowMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		internal void ApplyGloomMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.RemoveMask(mask);
			}
			return;
		}

		internal void ApplyStormMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.ResetMask(mask);
			}
			return;
		}

		/// <summary>
		/// Unit bar from InstantiateUnitProgressBar, filled through SetPrimaryValue against 571.
		/// </summary>
		internal void ShowFlameBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.InstantiateUnitProgressBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryValue(value, 571f);
				// Trace: an inactive bar given 1415 stays off. An active bar given 1404 stays on.
				if (this.progressBar.isActiveAndEnabled == (value == 1404f))
				{
					var num = value != 1415f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		/// <summary>
		/// Unit bar at the UI root, filled against 593.
		/// </summary>
		internal void ShowStaminaBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateUnitBarUiRoot(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(value, 593f);
				// Trace: an active bar given 1440 is switched off because 1440 is not 393. An
				// inactive bar given 393 is switched on.
				if (this.progressBar.isActiveAndEnabled == (value == 1440f))
				{
					var num = value == 393f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		/// <summary>
		/// Unit bar from CreateUnitBar, filled through SetPrimaryValue against 653.
		/// </summary>
		internal void ShowChargeBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateUnitBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryValue(value, 653f);
				// Trace: an inactive bar given 814 stays off. An inactive bar given 20 is switched
				// on.
				if (this.progressBar.isActiveAndEnabled == (value == 76f))
				{
					var num = value != 814f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		/// <summary>
		/// Unit bar from InstantiateUnitProgressBar, filled against 645.
		/// </summary>
		internal void ShowSecondaryBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.InstantiateUnitProgressBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(value, 645f);
				// Trace: an inactive bar given 1364 stays off. An active bar given 1161 stays on.
				if (this.progressBar.isActiveAndEnabled == (value == 1161f))
				{
					var num = value != 1364f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		/// <summary>
		/// Unit bar at the UI root, filled against 1457.
		/// </summary>
		internal void ShowEnergyBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateUnitBarUiRoot(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(value, 1457f);
				// Trace: an active bar given 199 is switched off because 199 is not 774. An
				// inactive bar given 774 is switched on.
				if (this.progressBar.isActiveAndEnabled == (value == 199f))
				{
					var num = value == 774f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		/// <summary>
		/// Unity calls this when the component or its GameObject is destroyed. Destroying the bar's
		/// GameObject here takes the bar down along with the character, whichever transform the
		/// factory placed it under.
		/// </summary>
		public void OnDestroy()
		{
			var obj = this.progressBar;
			if (obj != null)
			{
				UnityEngine.Object.Destroy(obj.gameObject);
			}
			return;
		}

		/// <summary>
		/// Unit bar at the UI root, filled through SetPrimaryValue against 1263.
		/// </summary>
		internal void ShowPierceBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateUnitBarUiRoot(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryValue(value, 1263f);
				// Trace: an inactive bar given 1140 stays off. An active bar given 1331 stays on
				// because 1331 is not 1140.
				if (this.progressBar.isActiveAndEnabled == (value == 1331f))
				{
					var num = value != 1140f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		internal void ApplyAuraMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.ResetMask(mask);
			}
			return;
		}

		internal void ApplyPoisonMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		/// <summary>
		/// Unit bar from CreateUnitBar, filled against 1028.
		/// </summary>
		internal void ShowManaBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateUnitBar(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryProgress(value, 1028f);
				// Trace: an active bar given 1301 is switched off because 1301 is not 282. An
				// inactive bar given 282 is switched on.
				if (this.progressBar.isActiveAndEnabled == (value == 1301f))
				{
					var num = value == 282f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		/// <summary>
		/// Hero bar at the UI root. Primary uses Value, secondary uses Level, top uses Progress and
		/// bottom uses Value.
		/// </summary>
		internal void ShowSiegeBarFull(Vector2 offset, float scale, float primaryValue, float secondaryValue, float topValue, float bottomValue, float primaryMax, float secondaryMax, float topMax, float bottomMax)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateHeroBarUiRoot(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryValue(primaryValue, primaryMax);
				this.progressBar.SetSecondaryLevel(secondaryValue, secondaryMax);
				this.progressBar.SetTopBarProgress(topValue, topMax);
				this.progressBar.SetBottomBarValue(bottomValue, bottomMax);
			}
			return;
		}

		public void ActivateProgressBar()
		{
			if (this.progressBar != null)
			{
				this.progressBar.gameObject.SetActive(true);
			}
			this.isHidden = false;
			return;
		}

		public void ActivateVenomBar()
		{
			if (this.progressBar != null)
			{
				this.progressBar.gameObject.SetActive(true);
			}
			this.isHidden = false;
			return;
		}

		/// <summary>
		/// Unit bar at the UI root, filled through SetPrimaryValue against 796.
		/// </summary>
		internal void ShowSiegeBarSimple(Vector2 offset, float scale, float value)
		{
			var obj = this.progressBar;
			if (this.isHidden)
			{
				return;
			}
			else
			{
				if (obj == null)
				{
					this.progressBar = Singleton<InfograficGUIController>.Instance2.CreateUnitBarUiRoot(base.transform, offset, scale);
				}
				this.progressBar.SetPrimaryValue(value, 796f);
				// Trace: an inactive bar given 1901 stays off. An inactive bar given 700 is
				// switched on, and an active bar given 1581 stays on.
				if (this.progressBar.isActiveAndEnabled == (value == 1581f))
				{
					var num = value != 1901f;
					this.progressBar.gameObject.SetActive(num);
				}
			}
			return;
		}

		internal void ApplyDefenseMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.AddMask(mask);
			}
			return;
		}

		/// <summary>
		/// ResetMask forwarder. Like every Apply method, it throws if called while visible before
		/// any Show call has created the bar.
		/// </summary>
		internal void ApplyMoraleMask(MaskAsset mask)
		{
			if (this.isHidden)
			{
			}
			else
			{
				this.progressBar.ResetMask(mask);
			}
			return;
		}

		/// <summary>
		/// Destroys the bar's GameObject without nulling the field. Unity's null semantics let a
		/// later Show call rebuild the bar only after this frame ends.
		/// </summary>
		public void DestroyTimerBar()
		{
			var obj = this.progressBar;
			if (obj != null)
			{
				UnityEngine.Object.Destroy(obj.gameObject);
			}
			return;
		}

		public void DestroyDawnBar()
		{
			var obj = this.progressBar;
			if (obj != null)
			{
				UnityEngine.Object.Destroy(obj.gameObject);
			}
			return;
		}
	}
}
