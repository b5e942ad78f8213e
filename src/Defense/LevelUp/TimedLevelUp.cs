/*
 * Wraps a timed offer around an event setting asset: the constructor hands the asset, duration and
 * a fixed storage key to LevelUpTimerObject with a null argument and an empty string, and both
 * queries read that timer's state.
 */
namespace Defense.LevelUp
{
    using System;
    using Telravo;
    using Telravo.LevelUp;
    using Telravo.Soomla;
    using Defense.Core.Assets;
    
    public class TimedLevelUp : LevelUpTimerObject
    {
        /// <summary>
        /// Static, so one event instance is shared by every TimedLevelUp.
        /// </summary>
        public static NoArgEvent SharedTrigger = new NoArgEvent();
        public static readonly string StorageKey = LiteralDecryptor.Decrypt.DecryptLiteral(new byte[]{63, 16, 1, 126, 255, 162, 100, 193, 249, 39, 158, 55, 242, 116, 202, 119, 146, 176, 201, 111, 140, 39, 98, 122, 106, 197, 232, 82, 174, 155, 100, 49, 155, 246, 62, 141, 111, 170, 217, 55, 253, 70, 92, 196, 128, 244, 228, 126, 190, 26, 96, 228, 193, 79, 19, 102, 207, 29, 180, 240, 139, 226, 124, 238, 179, 61, 199, 227, 193, 59, 54, 5, 8, 17, 190, 209, 84, 4, 27, 116, 24, 176, 104, 159, 192, 132, 168, 80, 167, 222, 147, 116, 232, 74, 8, 162, 28, 87, 104, 0, 221, 100, 230, 175, 36, 189, 165, 202, 194, 19, 17, 207, 202, 47, 169, 167, 232, 221, 178, 216, 102, 15, 136, 11, 176, 24, 55, 147}, true);

        public TimedLevelUp(StorageManager storageManager, EventSettingAsset eventAsset, TimeSpan duration) : base(storageManager, eventAsset, duration, StorageKey, null, string.Empty)
        {
        }

        // the offer shows while its timer runs
        public bool IsOfferAvailable() { return GetTimeLeft().TotalSeconds > 0; }
        /// <summary>
        /// True only before the timer starts; the flag does not affect the result. A started timer
        /// with no time left is neither hidden here nor available, since TotalSeconds &gt; 0
        /// rejects zero.
        /// </summary>
        public bool IsOfferHidden(bool unused) { return !IsStarted(); }
    }
}
