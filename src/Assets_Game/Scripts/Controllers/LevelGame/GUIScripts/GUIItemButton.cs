using UnityEngine;
using UnityEngine.UI;
using Defense.Core.Assets;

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
