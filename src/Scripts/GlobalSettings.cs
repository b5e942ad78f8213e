using UnityEngine;

namespace Telravo
{
    /// <summary>
    ///     Keys of the game's services (time server cipher, store public key), an asset under Resources
    /// </summary>
    public class GlobalSettings : ScriptableObject
    {
        private const string ResourcePath = "GlobalSettings";

        private static GlobalSettings instance;

        public string STKey;

        public string IV;

        public string key64;

        public static GlobalSettings Get()
        {
            if (instance == null)
            {
                instance = Resources.Load<GlobalSettings>(ResourcePath);
                if (instance == null)
                    instance = CreateInstance<GlobalSettings>();
            }
            return instance;
        }
    }
}
