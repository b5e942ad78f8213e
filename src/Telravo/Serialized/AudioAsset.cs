/*
 * A serializable sound entry: a clip, a volume starting at 1, and the base's GetSetting01 result
 * passed through.
 */
using System;
using UnityEngine;

namespace Telravo.Serialized
{
    [Serializable]
    public class AudioAsset : FiledSettingBase
    {
        public AudioClip clip;

        public float volume = 1f;

        public FieldSettingAsset GetFieldSettingAsset()
        {
            return GetSetting01();
        }
    }
}
