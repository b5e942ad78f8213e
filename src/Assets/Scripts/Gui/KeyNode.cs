/*
 * A clickable UI node for a key reward: clicking uses the key at once, or, when the asset's adv
 * flag is set, opens a key dialog and uses it only after that dialog reports done. SetAsset must
 * run before any click, since both paths read the stored asset.
 */
using Defense.Core.Assets;
using Defense.LevelUp;
using Telravo;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace Defense.GUI
{
	public class KeyNode : MonoBehaviour, IPointerClickHandler, UnityEngine.EventSystems.IEventSystemHandler
	{
		private KeyAsset asset;

		public Text label;

		public Animator animator;

		public void SetAsset(KeyAsset asset)
		{
			this.asset = asset;
			// For example, a diamondCount of 5 shows as "+5".
			label.text = "+" + asset.diamondCount;
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			if (asset.adv)
			{
				KeyGUIController controller = GuiMessenger.OpenKeyGUIController();
				controller.OnDone.AddListener(OnKeyGuiDone);
				controller.SetAsset(asset);
			}
			else
			{
				Use();
			}
		}

		private void OnKeyGuiDone()
		{
			Use();
		}

		private void Use()
		{
			animator.SetTrigger("Use");
			Singleton<LevelUpManager>.Instance2.Gems.GrantWasGet();
			Singleton<LevelUpManager>.Instance2.AddGold(asset.diamondCount);
			Singleton<TokenManager>.Instance2.RaiseToken(TokenKind.KeyUsed, new KeyToken(asset), false);
			Singleton<LevelUpManager>.Instance2.ReloadAsset();
		}
	}
}
