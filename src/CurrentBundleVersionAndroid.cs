// The bundle version that the build writes for Android (a generated class of the project): the app's version and its version code.
public static class CurrentBundleVersionAndroid
{
    /// <summary>
    /// Read from Application.version when the class is first used. versionCode is always 1.
    /// </summary>
    public static readonly string version = UnityEngine.Application.version;
    public static readonly int versionCode = 1;
}
