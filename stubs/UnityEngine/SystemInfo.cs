// Stand-in for Unity's UnityEngine.SystemInfo (engine not available here): the device facts the game reads.
namespace UnityEngine
{
    public enum DeviceType { Unknown, Handheld, Console, Desktop }

    public static class SystemInfo
    {
        public static int systemMemorySize { get { return 4096; } }
        public static string deviceModel { get { return "stand-in"; } }
        public static DeviceType deviceType { get { return DeviceType.Desktop; } }
        public static string graphicsDeviceName { get { return "none"; } }
        public static string graphicsDeviceType { get { return "Null"; } }
        public static int graphicsMemorySize { get { return 0; } }
        public static int graphicsShaderLevel { get { return 0; } }
        public static string operatingSystem { get { return System.Environment.OSVersion.ToString(); } }
        public static bool supportsImageEffects { get { return false; } }
        public static bool supportsRenderTextures { get { return false; } }

        /// <summary>
        /// Every format gives false in this stub, whereas Unity reports whether the graphics device
        /// supports the format.
        /// </summary>
        public static bool SupportsRenderTextureFormat(RenderTextureFormat format) { return false; }
    }
}
