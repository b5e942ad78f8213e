/*
 * Shows a gate node under this object for the upgrade named by UpgradeKey: whenever the mesh
 * becomes visible it looks up the gate timer and spawns the node at once if that entry is in the
 * database, otherwise a buff-gained event for that same timer spawns it later; the listener is
 * removed on destroy.
 */
using Defense.LevelUp;
using UnityEngine;
using UnityEngine.UI;
namespace Defense.GUI
{
    [RequireComponent(typeof(MeshRenderer))]
    public class GateMapNode : MonoBehaviour
    {
        public string UpgradeKey;

        public bool isAlternate;


        private GateNode gateNode;

        private Defense.LevelUp.GateTimerObject gateTimer;

        private void OnDestroy()
        {
             LevelUpManager.OnBuffGained.RemoveListener(HandleBuffGained);
        }

        private void SpawnGateNode()
        {
             gateNode = Instantiate(isAlternate ? Telravo.Singleton<MapController>.Instance2.SecondGateNodePrefab : Telravo.Singleton<MapController>.Instance2.GateNodePrefab);
             gateNode.transform.SetParent(transform, worldPositionStays: false);
             gateNode.SetAsset(gateTimer);
        }

        private void HandleBuffGained(Defense.LevelUp.GateTimerObject gateTimer)
        {
             // Only the timer looked up in OnBecameVisible counts; events for other timers are
             // ignored.
             if (gateTimer != this.gateTimer) return;
             if (gateNode == null)
             {
                 SpawnGateNode();
             }
        }

        private void OnBecameVisible()
        {
             gateTimer = Telravo.Singleton<LevelUpManager>.Instance2.FindProfileEntry(UpgradeKey);
             if (gateNode == null && gateTimer.IsInDatabase(true))
             {
                 SpawnGateNode();
             }
             // Removing first keeps repeated visibility from registering the handler twice.
             LevelUpManager.OnBuffGained.RemoveListener(HandleBuffGained);
             LevelUpManager.OnBuffGained.AddListener(HandleBuffGained);
        }
    }
}
