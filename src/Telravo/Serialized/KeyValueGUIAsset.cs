/*
 * A ScriptableObject asset type that adds no fields or methods of its own.
 */
using UnityEngine;

namespace Telravo.Serialized
{
    public class KeyValueGUIAsset : ScriptableObject
    {
    }
}
