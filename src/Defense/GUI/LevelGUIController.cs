/*
 * Opens the level's GUI screens. Each public method hands one of the prefab fields to
 * InstantiateAsChild, and some then configure the new component. Nothing in this class keeps a
 * created instance, so every call makes a new one. The amulet methods return the new GameObject,
 * the loading methods return the controller, and CreatWinGUI chooses between two screens based on
 * the LevelController state.
 */
using Defense.LevelGame;
using Defense.Core.Assets;
using Telravo;
using UnityEngine;

namespace Defense.GUI
{
	/// <summary>
	/// The public fields are prefab references that Unity serializes, so they are normally set in
	/// the inspector.
	/// </summary>
	public class LevelGUIController : GUIController<LevelGUIController>
	{
		public HeroInfoGUI HeroInfo;

		public AmuletInfoGUI AmuletInfo;

		public WorldLoadingGUIController WorldLoadingGUI;

		public SkillUpdateGUIController SkillUpdateScreen;

		public WeaponShopGUIController WeaponShopGUI;

		public WinGUIController WinGUI;

		public FaleGUIController FaleGUI;

		public PauseGUIController PauseGUI;

		/// <summary>
		/// Sets up the amulet panel with SetAsset. ShowAmuletInfoPanel and ShowAmuletInfo build the
		/// same prefab but call ShowAmulet or BAIMFDEPMFF instead.
		/// </summary>
		public GameObject CreatAmuletInfoGUI(AmuletAsset asset)
		{
			AmuletInfoGUI amuletInfoGUI = this.InstantiateAsChild<AmuletInfoGUI>(this.AmuletInfo);
			amuletInfoGUI.SetAsset(asset);
			return amuletInfoGUI.gameObject;
		}

		/// <summary>
		/// HeroInfoGUI, ShowHeroInfo and ShowHeroInfoPanel each create the HeroInfo prefab with no
		/// further setup.
		/// </summary>
		public void HeroInfoGUI()
		{
			this.InstantiateAsChild<HeroInfoGUI>(this.HeroInfo);
		}

		public void SkillUpdateGUI()
		{
			this.InstantiateAsChild<SkillUpdateGUIController>(this.SkillUpdateScreen);
		}

		/// <summary>
		/// The flag goes unchanged to SetAsset.
		/// </summary>
		public void CreatWeaponShopGUI(bool flag)
		{
			WeaponShopGUIController weaponShopGUIController = this.InstantiateAsChild<WeaponShopGUIController>(this.WeaponShopGUI);
			weaponShopGUIController.SetAsset(flag);
		}

		public GameObject ShowAmuletInfoPanel(AmuletAsset asset)
		{
			AmuletInfoGUI amuletInfoGUI = this.InstantiateAsChild<AmuletInfoGUI>(this.AmuletInfo);
			amuletInfoGUI.ShowAmulet(asset);
			return amuletInfoGUI.gameObject;
		}

		public void ShowHeroInfo()
		{
			this.InstantiateAsChild<HeroInfoGUI>(this.HeroInfo);
		}

		public void ShowHeroInfoPanel()
		{
			this.InstantiateAsChild<HeroInfoGUI>(this.HeroInfo);
		}

		public GameObject ShowAmuletInfo(AmuletAsset asset)
		{
			AmuletInfoGUI amuletInfoGUI = this.InstantiateAsChild<AmuletInfoGUI>(this.AmuletInfo);
			amuletInfoGUI.BAIMFDEPMFF(asset);
			return amuletInfoGUI.gameObject;
		}

		/// <summary>
		/// Uses ResolveTutorialGUI, a field declared further down.
		/// </summary>
		public void ResolveLevel0GUI(bool flag)
		{
			this.InstantiateAsChild<ResolveTutorialGUIController>(this.ResolveTutorialGUI);
		}

		public ResolveLevelGUIController ResolveLevelGUI;

		public void CreatWinGUI()
		{
			// While the level is still running, ResolveLevelGUI is shown in place of the win
			// screen, and the early return keeps WinGUI from also opening. Once IsLevelRunning is
			// false, only WinGUI is created.
			if (Singleton<LevelController>.Instance2.IsLevelRunning)
			{
				this.InstantiateAsChild<ResolveLevelGUIController>(this.ResolveLevelGUI);
				return;
			}
			this.InstantiateAsChild<WinGUIController>(this.WinGUI);
		}

		public void CreatFaleGUI()
		{
			this.InstantiateAsChild<FaleGUIController>(this.FaleGUI);
		}

		/// <summary>
		/// Returns the new loading controller so the caller can drive it. CreatLoadingGUI does the
		/// same.
		/// </summary>
		public WorldLoadingGUIController GetWorldLoadingGUI()
		{
			return this.InstantiateAsChild<WorldLoadingGUIController>(this.WorldLoadingGUI);
		}

		/// <summary>
		/// Each of the seven pause methods in this class instantiates the same PauseGUI prefab, so
		/// any of them opens an identical screen.
		/// </summary>
		public void ShowPauseDialog()
		{
			this.InstantiateAsChild<PauseGUIController>(this.PauseGUI);
		}

		public void ShowPauseMenuOption()
		{
			this.InstantiateAsChild<PauseGUIController>(this.PauseGUI);
		}

		public void CreatPauseLevelGameGUI()
		{
			this.InstantiateAsChild<PauseGUIController>(this.PauseGUI);
		}

		public PauseGUIController SecondPauseGUI;

		public WorldLoadingGUIController CreatLoadingGUI()
		{
			return this.InstantiateAsChild<WorldLoadingGUIController>(this.WorldLoadingGUI);
		}

		public ResolveTutorialGUIController ResolveTutorialGUI;

		public void ShowPauseOverlay()
		{
			this.InstantiateAsChild<PauseGUIController>(this.PauseGUI);
		}

		public void ShowPauseLevelMenu()
		{
			this.InstantiateAsChild<PauseGUIController>(this.PauseGUI);
		}

		/// <summary>
		/// Builds the same FaleGUI prefab as CreatFaleGUI.
		/// </summary>
		public void ShowFaleDialog()
		{
			this.InstantiateAsChild<FaleGUIController>(this.FaleGUI);
		}

		public void ShowPauseMenu()
		{
			this.InstantiateAsChild<PauseGUIController>(this.PauseGUI);
		}

		public void ShowPauseScreen()
		{
			this.InstantiateAsChild<PauseGUIController>(this.PauseGUI);
		}

		/// <summary>
		/// Builds the same shop as CreatWeaponShopGUI but passes the flag to ShowForModeAlt instead
		/// of SetAsset.
		/// </summary>
		public void SetWeaponShopActive(bool flag)
		{
			WeaponShopGUIController weaponShopGUIController = this.InstantiateAsChild<WeaponShopGUIController>(this.WeaponShopGUI);
			weaponShopGUIController.ShowForModeAlt(flag);
		}
	}
}
