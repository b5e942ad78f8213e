/*
 * Finds the rune whose color is AssetColor.HLKOIJOHHEH, preloads the effect prefab of each effect
 * on each of its equipment items, passes that color to ApplyFlag, then shows a content panel after
 * 1.4 seconds.
 */
using Defense;
using Defense.Actions;
using Defense.Core.Assets;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
    public class Tutor_rune_drop : Defense.LevelGame.Action, IActionScript
    {
        public void Begine(string args)
        {
           RunaAsset runa = Telravo.Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().runas.Find((rune) => rune.color == AssetColor.HLKOIJOHHEH);

            // Each item's effects list is walked in turn, and each effect's prefab is handed to
            // BehaviourManager.LoadPrecashAsset.
            runa.equipmentItems.ForEach(PreloadItemEffects);

            ApplyFlag(AssetColor.HLKOIJOHHEH);
            DelayedCallback(1.4f, () => ShowContentPanelAlt(0, null));
        }

        private static void PreloadItemEffects(ItemAsset item)
        {
            item.effects.ForEach(PreloadEffect);
        }

        private static void PreloadEffect(FXAsset effect)
        {
            BehaviourManager.Instance.LoadPrecashAsset(effect.prefab);
        }
    }
}
