using Telravo.Serialized;

namespace Defense.Core.Assets
{
	/// <summary>
	/// An asset shown as a shop card (amulet, weapon): icon, name and choose type.
	/// </summary>
	public interface AssetBase
	{
		CardChooseType GetChooseType();

		StringLocalizationAsset GetNameLocalizationPrimary();

		SpriteAsset GetShopIconPrimary();

		CardChooseType GetCardChooseType() { return GetChooseType(); }

		StringLocalizationAsset GetNameTag() { return GetNameLocalizationPrimary(); }

		StringLocalizationAsset GetNameLocalizationThirteenth() { return GetNameLocalizationPrimary(); }

		StringLocalizationAsset GetDescriptionId() { return GetNameLocalizationPrimary(); }

		SpriteAsset GetIcon() { return GetShopIconPrimary(); }

		SpriteAsset GetShopIconQuinary() { return GetShopIconPrimary(); }
	}
}
