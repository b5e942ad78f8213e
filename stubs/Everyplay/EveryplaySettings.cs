// Stand-in for the Everyplay SDK's EveryplaySettings asset: no settings asset ships, and a loaded one is never enabled.
using UnityEngine;

public class EveryplaySettings : ScriptableObject
{
    public bool IsEnabled { get { return false; } }
    public bool IsValid { get { return false; } }
}
