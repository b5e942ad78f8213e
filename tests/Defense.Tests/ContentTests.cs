/*
 * Checks the shipped content: its own validation, localized names, prefab loading and cloning, and
 * the AssetDataBaseManager lookups, including that the chosen level survives a restart.
 */
using System.Linq;
using Defense.Core.Assets;
using Telravo;
using UnityEngine;
using Xunit;

namespace Defense.Tests
{
    public class ContentTests : GameTest
    {
        /// <summary>
        /// Loaded on every access; the Same asserts below hold only if this returns one shared
        /// instance.
        /// </summary>
        private static GamesAsset Games { get { return Resources.Load<GamesAsset>("Content/Games"); } }

        [Fact]
        public void TheShippedContentPassesTheGamesOwnValidation()
        {
            // Null from the validation means it found nothing to report.
            Assert.Null(Games.ValidateCoreReferences());
            Assert.Same(Games.worlds[0], Resources.Load<WorldAsset>("Content/Worlds/World1"));
        }

        [Fact]
        public void AssetTextsAreFoundThroughTheFieldSettingsLocalizationFile()
        {
            WorldAsset world = Games.worlds[0];

            Assert.Equal("Green valley", LocalizationManager.GetTextByTag(world.name_tag));
            // No hero's name text may begin with a question mark.
            Assert.All(Games.heroes, hero => Assert.DoesNotMatch(@"^\?", LocalizationManager.GetTextByTag(hero.name_tag)));
        }

        [Fact]
        public void PrefabsLoadFromTheirSettingsFolderAndCloneIntoTheScene()
        {
            GameObject prefab = Games.heroes[0].prefab.Value;
            Assert.NotNull(prefab);
            // The prefab itself is not a scene object until it is cloned.
            Assert.DoesNotContain(Object.FindObjectsOfType<GameObject>(), go => go == prefab);

            GameObject hero = Object.Instantiate(prefab);

            Assert.True(hero.activeInHierarchy);
            Assert.Contains(Object.FindObjectsOfType<GameObject>(), go => go == hero);
        }

        [Fact]
        public void AssetDataBaseManagerAnswersTheLookupsTheJobsRestOn()
        {
            AssetDataBaseManager data = Singleton<AssetDataBaseManager>.Instance2;
            Assert.Same(Games, data.GetGamesAsset());
            Assert.Same(Games.worlds[0].levels[0], data.GetCurrentLevel());
            Assert.Same(data.GetSelectedHero().weaponTreeDefault, data.GetWeaponTree());
            // An unknown id falls back to the first key.
            Assert.Same(Games.keys[0], data.FindKey("no_such_key"));
            Assert.Same(Games.keys[1], data.FindKey(Games.keys[1].id));

            data.SetCurrentLevel(Games.worlds[1].levels[0]);
            // The current level set before the restart is read back by the fresh manager.
            Restart();

            Assert.Same(Games.worlds[1].levels[0], Singleton<AssetDataBaseManager>.Instance2.GetCurrentLevel());
        }
    }
}
