/*
 * Keeps one component alive across scene loads, whose public methods each write a fixed message to
 * the Unity log and then free memory. Every method has the same body apart from the message: log
 * it, ask Unity to unload assets that nothing references any more, then force a managed garbage
 * collection. No state is shared between the methods, and they can be called in any order and any
 * number of times.
 */
using System;
using UnityEngine;

namespace Telravo
{
  public class MemoryManager : MonoBehaviour
  {
    /// <summary>
    /// Marks the whole GameObject as persistent so that it survives scene changes and its methods
    /// stay reachable after a new scene loads.
    /// </summary>
    void Awake()
    {
      DontDestroyOnLoad(gameObject);
    }

    public void LogParentAndCollect(string hitter)
    {
      Debug.Log("parent");
      // Resources.UnloadUnusedAssets is asynchronous and its AsyncOperation is not awaited, so the
      // collection on the next line starts before unloading has finished.
      Resources.UnloadUnusedAssets();
      // Forces a full managed collection, which can stall the frame for a moment.
      GC.Collect();
    }

    public void LogObjectAndCollect(string hitter)
    {
      Debug.Log("Объект ");
      Resources.UnloadUnusedAssets();
      GC.Collect();
    }

    public void LogGeneratorEnergyWarning(string hitter)
    {
      Debug.Log("Энегрия юнита для генератора должна бытьбольше 0");
      Resources.UnloadUnusedAssets();
      GC.Collect();
    }

    public void LogWeaponChanged(string empty)
    {
      Debug.Log("OnCahnge Weapon ");
      Resources.UnloadUnusedAssets();
      GC.Collect();
    }

    public void LogGameRestart(string hitter)
    {
      Debug.Log("Перезапуск игры");
      Resources.UnloadUnusedAssets();
      GC.Collect();
    }

    public void LogMonsterHitBack(string empty)
    {
      Debug.Log("++++ Monster Hit Back ++++");
      Resources.UnloadUnusedAssets();
      GC.Collect();
    }

    public void LogUseItem(string item)
    {
      Debug.Log("Use Item");
      Resources.UnloadUnusedAssets();
      GC.Collect();
    }

    public void LogMetadata(string hitter)
    {
      Debug.Log("metadata");
      Resources.UnloadUnusedAssets();
      GC.Collect();
    }

    public void LogNewLine(string hitter)
    {
      Debug.Log("\r\n");
      Resources.UnloadUnusedAssets();
      GC.Collect();
    }

    public void LogEveryplay(string hitter)
    {
      Debug.Log("Everyplay");
      Resources.UnloadUnusedAssets();
      GC.Collect();
    }

    public void LogEveryplayFaceCam(string hitter)
    {
      Debug.Log("everyplay_facecam");
      Resources.UnloadUnusedAssets();
      GC.Collect();
    }

    public void LogHit(string hitter)
    {
      Debug.Log("hit");
      Resources.UnloadUnusedAssets();
      GC.Collect();
    }

    public void LogMailBody(String Url)
    {
      Debug.Log("&body=");
      Resources.UnloadUnusedAssets();
      GC.Collect();
    }

    /// <summary>
    /// Same message and body as LogParentAndCollect.
    /// </summary>
    public void LogParentAndCollect2(string hitter)
    {
      Debug.Log("parent");
      Resources.UnloadUnusedAssets();
      GC.Collect();
    }

    public void LogDot(string hitter)
    {
      Debug.Log(".");
      Resources.UnloadUnusedAssets();
      GC.Collect();
    }

    public void LogGuiPath(string hitter)
    {
      Debug.Log("GUI/");
      Resources.UnloadUnusedAssets();
      GC.Collect();
    }

    public void LogNewSkillAlert(string hitter)
    {
      Debug.Log("gui@new_skill_alert");
      Resources.UnloadUnusedAssets();
      GC.Collect();
    }

    public void LogNotEquipmentAmulet(string hitter)
    {
      Debug.Log("NotEquipmentAmuler");
      Resources.UnloadUnusedAssets();
      GC.Collect();
    }

    public void LogPurchasedProduct(string result)
    {
      Debug.Log("Puchased Product");
      Resources.UnloadUnusedAssets();
      GC.Collect();
    }

    /// <summary>
    /// Does the same log-then-free sequence as the other methods.
    /// </summary>
    public void ReceivedMemoryWarning(string message)
    {
      Debug.Log("Unity Ask True!!");
      Resources.UnloadUnusedAssets();
      GC.Collect();
    }

  }

}
