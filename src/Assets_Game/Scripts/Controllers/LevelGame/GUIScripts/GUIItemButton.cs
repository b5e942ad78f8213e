using UnityEngine;
using UnityEngine.UI;
using Defense.Core.Assets;
using Defense.LevelGame;
using Defense.LevelUp;

namespace Defense.GUI{
/// <summary>
/// class GUI кнопки предмета
/// </summary>
	public class GUIItemButton : MonoBehaviour {
		/// <summary>
		/// Иконка предмета
		/// </summary>
		public Image ItemIcon;
		/// <summary>
		/// Число предметов в запасе
		/// </summary>
		public Text CountText;
		/// <summary>
		/// Слот предмета в уровне (0 - первый, 1 - второй)
		/// </summary>
		public int Slot;
		/// <summary>
		/// Предмет в слоте
		/// </summary>
		private ItemAsset _itemAsset;

		/// <summary>
		/// Назначить предмет и обновить иконку
		/// </summary>
		public void AssignItemAndRefresh(ItemAsset item)
		{
			_itemAsset = item;
			if (ItemIcon != null)
			{
				ItemIcon.enabled = item != null;
				if (item != null && item.icon160 != null)
					ItemIcon.sprite = item.icon160.Value;
			}
			if (CountText != null)
				CountText.text = item == null ? string.Empty : Telravo.Singleton<LevelUpManager>.Instance2.FindItemProgress(item).GetCountOrOne2().ToString();
		}
		/// <summary>
		/// Нажатие кнопки: предмет из запаса использован героем, слот пуст
		/// </summary>
		public void UseItemButton()
		{
			if (_itemAsset == null)
				return;
			ItemLevelUp progress = Telravo.Singleton<LevelUpManager>.Instance2.FindItemProgress(_itemAsset);
			if (!PlayerStateChecks.IsTriggered(Telravo.Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()) && !progress.TrySpendFirst(1))
				return;
			LevelController.ItemUsed.Invoke(_itemAsset, Slot, false);
		}
		/// <summary>
		/// Показать предмет во втором слоте (обучение)
		/// </summary>
		public void FakeItem2SlotUnlock(ItemAsset item)
		{
			AssignItemAndRefresh(item);
		}
	}
}
