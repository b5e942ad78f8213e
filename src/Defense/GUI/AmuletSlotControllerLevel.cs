/*
 * Fills one amulet slot of the level screen, or removes the slot when there is nothing to show.
 * Pressing the slot opens an info panel for its amulet, and releasing it destroys that panel;
 * infoObject carries the panel between the two handlers.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Defense.GUI;
using Telravo;
using Defense.Core.Assets;

namespace Defense.GUI
{
    public class AmuletSlotControllerLevel : MonoBehaviour, IEventSystemHandler, IPointerDownHandler, IPointerUpHandler
    {
        public int Level;
        public Image Icon;
        public Text LevelText;
        private AmuletAsset amulet;
        private GameObject infoObject;

        public void OnPointerDown (PointerEventData eventData)
        {
            // Destroys any earlier panel first, so two downs without an up never leave two panels.
            if (infoObject != null) {
                Destroy (infoObject);
            }
            infoObject = Telravo.Singleton<LevelGUIController>.Instance2.CreatAmuletInfoGUI (amulet);
        }

        void Start ()
        {
            // Level also serves as the slot index: a slot at or past the active count removes
            // itself.
            if (Level < Telravo.Singleton<Defense.LevelUp.LevelUpManager>.Instance2.Catalog.GetActiveAmuletSlotCount()) {
                amulet = Telravo.Singleton<AssetDataBaseManager>.Instance2.FindAmulet (Level);
                if (amulet != null) {
                    var c = Telravo.Singleton<Defense.LevelUp.LevelUpManager>.Instance2.FindAmuletProgress (amulet);
                    // With no progress record, or nothing left incomplete, the slot is dropped.
                    if (c == null || c.CountIncomplete () == 0) {
                        Destroy (gameObject);
                    } else {
                        Icon.sprite = amulet.icon98enable.Value;
                        Icon.SetNativeSize ();
                        // Grades are shown one-based: CurrentGrade 0 displays as "1".
                        LevelText.text = (c.CurrentGrade + 1).ToString ();
                    }
                } else {
                    Destroy (gameObject);
                }
            } else {
                Destroy (gameObject);
            }
        }

        public void OnPointerUp (PointerEventData eventData)
        {
            if (infoObject != null) {
                Destroy (infoObject);
            }
        }
    }
}
