/*
 * Checks localized text lookup: the part before the at sign names the file and the part after it
 * the tag, a language switch changes the text and is saved to player preferences, and unknown
 * tags, unreadable files or a missing at sign give fixed fallback strings.
 */
using Telravo;
using UnityEngine;
using Xunit;

namespace Defense.Tests
{
    public class LocalizationTests : GameTest
    {
        [Fact]
        public void ATagIsReadFromItsFileInTheCurrentLanguage()
        {
            Assert.Equal("Loading the game...", LocalizationManager.GetTextByTag("loading@resources"));
            Assert.Equal("Damage", LocalizationManager.GetTextByTag("GUI@weapon_props_damage"));

            LocalizationManager.CurrentLanguage = SystemLanguage.Russian;
            try
            {
                Assert.Equal("Загрузка игры...", LocalizationManager.GetTextByTag("loading@resources"));
                Assert.Equal("Russian", PlayerPrefs.GetString("SystemLanguage"));
            }
            finally
            {
                // Restored in finally so that a failed assertion cannot leave Russian set for
                // later tests, which expect English texts.
                LocalizationManager.CurrentLanguage = SystemLanguage.English;
            }
        }

        [Fact]
        public void UnknownTagsAndFilesGiveTheNotFoundTexts()
        {
            Assert.Equal("?NotFound", LocalizationManager.GetTextByTag("loading@no_such_tag"));
            Assert.Equal("?Can't read file", LocalizationManager.GetTextByTag("nofile@resources"));
            Assert.Equal("?unsuported", LocalizationManager.GetTextByTag("no_at_sign"));
        }
    }
}
