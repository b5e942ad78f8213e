/*
 * Fills the owner's MaskSlots one slot at a time. SlotIndex is a shared cursor that every method
 * here reads and then advances. Each method checks the cursor against MaskSlots.Count and throws a
 * plain Exception once the slots are used up. Otherwise it hands the asset to the slot at the
 * cursor through one of that slot's methods and moves the cursor on by one. The order of calls
 * therefore decides which slot receives which asset, and calls to different methods may be mixed
 * on the same cursor.
 */
namespace Defense.GUI {
    using Defense.Core.Assets;
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using UnityEngine;
    using UnityEngine.UI;

    public partial class WeaponShopGUIController : DefenseDialogWindowsController {
        private sealed partial class AssetSlotAssigner {
            /// <summary>
            /// Takes a MaskAssetChance rather than a MaskAsset, and only its mask field reaches the
            /// slot, through KECALJNJIGA.
            /// </summary>
            internal void ApplyChanceMaskAndAdvance(MaskAssetChance asset) {
                // Every method here uses this bounds check. With 3 slots, SlotIndex values 0, 1
                // and 2 succeed. The fourth call, at index 3, throws before any slot is touched
                // and leaves SlotIndex at 3.
                if (this.SlotIndex >= this.Owner.MaskSlots.Count) {
                    throw new Exception(LiteralDecryptor.Decrypt.DecryptLiteral( new byte[] {
                        82, 0xf5, 90, 0x65, 0x63, 0xcd, 8, 0x60, 0xad, 0xae, 0xf4, 0x3f, 0x1a, 40, 0x30, 0xca, 
                        0x90, 0x62, 100, 0xe3, 210, 0xd6, 0x96, 0xcb, 120, 0x2d, 0xa3, 0xee, 8, 0x41, 0x56, 0xc4, 
                        0x66, 50, 0x55, 0x97, 0xa3, 0x4f, 100, 0xba, 0x89, 0xf5, 0xb9, 0x49, 0x77, 0x33, 0xea, 0x1d, 
                        0xb6, 0xba, 0x20, 0x5d, 0xec, 0xba, 70, 0xfe, 0x5d, 0xad, 0x3b, 0xf5, 12, 0x17, 0x9a, 0x4f, 
                        0x71, 0xe8, 0x33, 0xf8, 0x43, 0xa1, 0x35, 0xec, 0x54, 0xe5, 0xb2, 0xeb, 0xba, 0xb6, 0xc5, 0x4d, 
                        220, 0x73, 0x3f, 0xe1, 0x75, 0xc1, 0x7e, 0x76, 110, 0x2b, 0xc0, 0x1d, 130, 0x93, 0x39, 0x54, 
                        0x45, 0xfe, 0x4a, 0xb0, 0xb0, 0x7e, 0xc3, 0x15, 0xba, 6, 0x8d, 0xa9, 0x6b, 0x1b, 0x45, 10, 
                        0xd1, 0xe5, 0x84, 0xf9, 0x74, 0xb7, 0xed, 0xcf, 0xd3, 0x6f, 40, 0x86, 0xe1, 0x71, 8, 0x26
                     }, true));
                }
                this.Owner.MaskSlots[this.SlotIndex].KECALJNJIGA(asset.mask);
                // The cursor advances only after the slot call returns, so a call that throws
                // inside the slot leaves the cursor on the same slot.
                this.SlotIndex++;
            }

            internal void ApplyLoadingAsset(MaskAsset asset) {
                if (this.SlotIndex >= this.Owner.MaskSlots.Count) {
                    throw new Exception("loading@save");
                }
                // ApplyDefaultWeaponAsset, AssignRewardAssetAndAdvance and
                // ApplyOffsetAssetAndAdvance call SetAsset, but this method passes the whole
                // MaskAsset to FCDLHHCLMDP instead.
                this.Owner.MaskSlots[this.SlotIndex].FCDLHHCLMDP(asset);
                this.SlotIndex++;
            }

            internal void ApplyDefaultWeaponAsset(MaskAsset asset) {
                if (this.SlotIndex >= this.Owner.MaskSlots.Count) {
                    throw new Exception("Оружие по умолчанию должно быть назначенно");
                }
                this.Owner.MaskSlots[this.SlotIndex].SetAsset(asset);
                this.SlotIndex++;
            }

            internal void ApplyMechanicsAsset(MaskAsset asset) {
                if (this.SlotIndex >= this.Owner.MaskSlots.Count) {
                    throw new Exception(" не имеет компонента Механики");
                }
                this.Owner.MaskSlots[this.SlotIndex].JFFDDAFCBJL(asset);
                this.SlotIndex++;
            }

            internal void AssignRewardAssetAndAdvance(MaskAsset asset) {
                if (this.SlotIndex >= this.Owner.MaskSlots.Count) {
                    throw new Exception("Список наград не должен быть пустым");
                }
                this.Owner.MaskSlots[this.SlotIndex].SetAsset(asset);
                this.SlotIndex++;
            }

            /// <summary>
            /// ApplyXmlLoadedAsset and ApplyGetAsset both end in SetMaskAsset. They differ only in
            /// the message of the exception thrown when no slot is left.
            /// </summary>
            internal void ApplyXmlLoadedAsset(MaskAsset asset) {
                if (this.SlotIndex >= this.Owner.MaskSlots.Count) {
                    throw new Exception("XML {0} has been successfully loded.");
                }
                this.Owner.MaskSlots[this.SlotIndex].SetMaskAsset(asset);
                this.SlotIndex++;
            }

            internal void ApplyComboAssetAndAdvance(MaskAsset asset) {
                if (this.SlotIndex >= this.Owner.MaskSlots.Count) {
                    throw new Exception("Onehand_combo_1");
                }
                // This is the only method that routes the asset through the slot's DisplayMask.
                this.Owner.MaskSlots[this.SlotIndex].DisplayMask(asset);
                this.SlotIndex++;
            }

            internal void ApplyGetAsset(MaskAsset asset) {
                if (this.SlotIndex >= this.Owner.MaskSlots.Count) {
                    throw new Exception("get");
                }
                this.Owner.MaskSlots[this.SlotIndex].SetMaskAsset(asset);
                this.SlotIndex++;
            }

            /// <summary>
            /// Follows the same mask-only path as ApplyChanceMaskAndAdvance, but the mask goes to
            /// JFFDDAFCBJL, the slot method that ApplyMechanicsAsset uses for a full MaskAsset.
            /// </summary>
            internal void ApplyChanceMechanicsAndAdvance(MaskAssetChance asset) {
                if (this.SlotIndex >= this.Owner.MaskSlots.Count) {
                    throw new Exception("_");
                }
                this.Owner.MaskSlots[this.SlotIndex].JFFDDAFCBJL(asset.mask);
                this.SlotIndex++;
            }

            internal void ApplyOffsetAssetAndAdvance(MaskAsset asset) {
                if (this.SlotIndex >= this.Owner.MaskSlots.Count) {
                    throw new Exception("offset");
                }
                this.Owner.MaskSlots[this.SlotIndex].SetAsset(asset);
                this.SlotIndex++;
            }
        }
    }
}
