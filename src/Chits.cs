/*
 * Registers developer console commands that act on the running level and on the hero. The console
 * gets them from GetCommands, where each entry pairs a name and a description with a handler and
 * its accepted arguments. The handlers reach game state through
 * Singleton<LevelController>.Instance2 and other singletons, or by searching the scene for
 * HeroMechanic and UnitController components.
 */
using Telravo;
using Telravo.RuntimeConsole;
using System.Collections.Generic;
using UnityEngine;

using Defense;
using Defense.Core.Assets;
using Defense.LevelGame;
using Debug = UnityEngine.Debug;

public class Chits : MonoBehaviour, IRuntimeConsoleHandler
{
    void Awake()
    {
    }

    /// <summary>
    /// Builds a new list on every call with thirteen commands. Only drop and wave declare accepted
    /// arguments; the rest pass an empty array.
    /// </summary>
    public List<ConsoleCommand> GetCommands()
    {
        return new List<ConsoleCommand>(new[]
        {
            new ConsoleCommand("levelresolve1", "Завершает уровень на 1 звезду", OnLevelResolve, new string[0]),
            new ConsoleCommand("levelresolve2", "Завершает уровень на 2 звезды", OnLevelResolve2, new string[0]),
            new ConsoleCommand("levelresolve3", "Завершает уровень на 3 звезды", OnLevelResolve3, new string[0]),
            new ConsoleCommand("money", "Дает 1000 монет", OnAddMoney, new string[0]),
            new ConsoleCommand("health", "Востановить здоровье героя", OnHealthhero, new string[0]),
            new ConsoleCommand("skillpoint", "Дает 1 скилпоинт", OnAddSkillPoint, new string[0]),
            new ConsoleCommand("mana", "Востановить ману героя", OnRestoreMana, new string[0]),
            new ConsoleCommand("killunits", "Убить всех видимых юнитов", OnKillAllUnits, new string[0]),
            new ConsoleCommand("level", "Добавить уровень герою", OnLevelHeroAdd, new string[0]),
            new ConsoleCommand("god", "Стать богом", OnGod, new string[0]),
            new ConsoleCommand("drop", "Дропнуть руну", OnRuna, new[] { "de", "di", "fi", "ic", "li", "ma", "me", "na", "d" }),
            new ConsoleCommand("fale", "Проиграть уровень", OnFale, new string[0]),
            new ConsoleCommand("wave", "Настройки вейва", OnWave, new[] { "start", "stop" }),
        });
    }

    private void OnWave(string[] args)
    {
    }

    private void OnFale(string[] obj)
    {
        Singleton<LevelController>.Instance2.LoseGame();
    }

    /// <summary>
    /// With no argument the fallback "d" is used. It matches no case in GetRunaColorByArg, so it
    /// gives AssetColor.Light, the same as "li" or an unknown code such as "xx". The null first
    /// argument and the true flag go to SpawnRuna as they are.
    /// </summary>
    private void OnRuna(string[] args)
    {
        Singleton<LevelController>.Instance2.SpawnRuna(null, GetRunaColorByArg(args.Length > 0 ? args[0] : "d"), true);
    }

    /// <summary>
    /// Maps each two-letter code to a colour. The default branch covers "d", calls with no argument
    /// and unknown codes, and all of them return Light.
    /// </summary>
    private AssetColor GetRunaColorByArg(string arg)
    {
        switch (arg)
        {
            case "de":
                return AssetColor.Death;
            case "di":
                return AssetColor.Divine;
            case "fi":
                return AssetColor.Fire;
            case "ic":
                return AssetColor.Ice;
            case "li":
                return AssetColor.Light;
            case "ma":
                return AssetColor.Magic;
            case "me":
                return AssetColor.Metal;
            case "na":
                return AssetColor.Nature;
            default:
                return AssetColor.Light;
        }
    }

    internal void OnGod(string[] args)
    {
        // FindObjectOfType returns a single component, so with several HeroMechanic objects in the
        // scene only that one gets God set.
        FindObjectOfType<HeroMechanic>().God = true;
    }

    private void OnLevelHeroAdd(string[] args)
    {
    }

    /// <summary>
    /// FindObjectsOfType finds only active UnitController objects in the scene, and each one that
    /// passes the filter below gets OnLevelRestarted.
    /// </summary>
    private void OnKillAllUnits(string[] args)
    {
        UnitController[] units = FindObjectsOfType<UnitController>();
        foreach (UnitController unit in units)
        {
            // A unit qualifies only when its Spine SkeletonAnimation component is enabled and its
            // current condition type is not UiDebugActions.
            if (unit.GetComponent<Spine.Unity.SkeletonAnimation>().enabled && unit.GetCurrentConditionType() != typeof(UiDebugActions))
                unit.OnLevelRestarted();
        }
    }

    private void OnRestoreMana(string[] args)
    {
        HeroMechanic heroMechanic = FindObjectOfType<HeroMechanic>();
        // The amount passed to IncreaseMana is the hero's MaxHealth value.
        heroMechanic.IncreaseMana(heroMechanic.MaxHealth);
    }

    private void OnAddSkillPoint(string[] args)
    {
        Singleton<LevelController>.Instance2.AddOpenPoint(null);
    }

    private void OnHealthhero(string[] args)
    {
        HeroMechanic heroMechanic = FindObjectOfType<HeroMechanic>();
        // Heals by the hero's MaxHealth, the whole health range in one call.
        heroMechanic.Healing(heroMechanic.MaxHealth);
    }

    private void OnAddMoney(string[] args)
    {
        // Passes 1000 to AddSpawnedUnits with a null second argument and the zero vector.
        Singleton<LevelController>.Instance2.AddSpawnedUnits(1000, null, Vector2.zero);
    }

    private void OnLevelResolve(string[] args)
    {
        // When the check on the level-0 trigger passes, the command sends the player to the menu
        // and returns before it collects any star or calls FinishLevel.
        if (PlayerStateChecks.CheckCompleteAllGiftLevel(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
        {
            Singleton<PlayerController>.Instance2.GoToMenu();
            return;
        }

        // Makes one CollectStar call per star, and every call comes before FinishLevel.
        Singleton<LevelController>.Instance2.CollectStar(null);
        Singleton<LevelController>.Instance2.FinishLevel();
    }

    private void OnLevelResolve2(string[] args)
    {
        if (PlayerStateChecks.CheckCompleteAllGiftLevel(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
        {
            Singleton<PlayerController>.Instance2.GoToMenu();
            return;
        }

        // After the same guard as OnLevelResolve, collects two stars before finishing.
        Singleton<LevelController>.Instance2.CollectStar(null);
        Singleton<LevelController>.Instance2.CollectStar(null);
        Singleton<LevelController>.Instance2.FinishLevel();
    }

    private void OnLevelResolve3(string[] args)
    {
        if (PlayerStateChecks.CheckCompleteAllGiftLevel(Singleton<AssetDataBaseManager>.Instance2.GetLevel0Trigger()))
        {
            Singleton<PlayerController>.Instance2.GoToMenu();
            return;
        }

        // Three CollectStar calls and then FinishLevel. The three resolve handlers differ only in
        // this count.
        Singleton<LevelController>.Instance2.CollectStar(null);
        Singleton<LevelController>.Instance2.CollectStar(null);
        Singleton<LevelController>.Instance2.CollectStar(null);
        Singleton<LevelController>.Instance2.FinishLevel();
    }
}
