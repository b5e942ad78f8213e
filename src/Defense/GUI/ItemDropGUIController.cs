/*
 * Shows a dropped reward icon that the player can click to claim, and removes it when its lifetime
 * runs out. ShowKnownReward must run first: it stores the reward that Use later reads, sets the
 * icon and starts the lifetime coroutine. Start begins a short delay that Use waits on before
 * accepting clicks. Use then grants the item, mana or diamond reward through LevelController and
 * destroys the object.
 */
using System.Collections;
using Defense.Core.Assets;
using Defense.LevelGame;
using UnityEngine;
using UnityEngine.UI;
using Telravo;

namespace Defense.GUI
{
    public class ItemDropGUIController : Infografic
    {
        public Sprite FallbackIcon;
        public Image IconImage;
        public Animator DropAnimator;

        private RewardAsset rewardAsset;
        
        /// <summary>
        /// Set to true only by WaitForClick, so clicks in the first 0.4 seconds are ignored.
        /// </summary>
        private bool canClick = false;
        
        private void Start()
        {
            StartCoroutine(WaitForClick());
        }
        
        private IEnumerator WaitForClick()
        {
            yield return new RealtimeWait(0.4f);

            canClick = true;
        }

        public void Use()
        {
            if (!canClick)
                return;

            if (rewardAsset.type == RewardKind.Item)
            {
                LevelController.ItemUsed.Invoke(rewardAsset.itemsReward[0], -1, true);
            }else if (rewardAsset.type == RewardKind.Mana)
            {
                Singleton<LevelController>.Instance2.AddMana(rewardAsset.count);
            }else if (rewardAsset.type == RewardKind.Diamond)
            {
                Singleton<LevelController>.Instance2.AddPendingLevelUps(rewardAsset.count);
            }
            
            // Stopped by name, matching the string-based start in ShowKnownReward.
            StopCoroutine("EDropItemLifetime");
            Destroy(gameObject);
        }
        
        private IEnumerator EDropItemLifetime()
        {
            // Idle time before the delete animation, so that the animation ends at drop_livetime.
            // For example, 5 and 1 give a 4 second wait; 0.5 and 1 clamp to 0, and the wait is
            // skipped.
            float livelyTime =
                Mathf.Clamp(
                    Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().drop_livetime - Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2()
                        .drop_amination_delete, 0, 1000);

            if (livelyTime > 0)
            {
                yield return new WaitForSeconds(livelyTime);
            }

            DropAnimator.SetTrigger("Delete");

            yield return new WaitForSeconds(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().drop_amination_delete);
            
            if (gameObject != null)
                Destroy(gameObject);
        }

        internal void ShowKnownReward(RewardAsset rewardAsset)
        {
            this.rewardAsset = rewardAsset;
            
            // Diamond rewards leave the image's current sprite unchanged.
            if (rewardAsset.type == RewardKind.Item)
            {
                IconImage.sprite = rewardAsset.itemsReward[0].icon_drop.Value;
            }else if (rewardAsset.type == RewardKind.Mana)
            {
                IconImage.sprite = FallbackIcon;
            }

            IconImage.SetNativeSize();

            StartCoroutine("EDropItemLifetime");
        }
    }
}
