/*
 * A serializable AudioAsset subtype that declares no members of its own.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;

namespace Telravo.Serialized
{
    [Serializable]
    public class LocalizationAudioAsset : AudioAsset
    {
    }
}
