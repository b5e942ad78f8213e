using System;
using UnityEngine;

namespace Telravo.Serialized
{
	[Serializable]
	public class PrefabAsset : FiledSettingBase
	{
		public string path;
		/// <summary>
		/// Setting stores only the object's name, so the getter later resolves it by name rather
		/// than holding the reference.
		/// </summary>
		public GameObject Value { get => GetValue(); set => path = value.name; }

		private GameObject GetValue()
		{
			var folderValue = GetSetting17().ReadStringSetting("folder" + filedName);
			// With folder "Enemies" and path "Orc" this loads "Prefabs/Enemies/Orc"; an empty
			// folder gives "Prefabs/Orc".
			var folder = string.IsNullOrEmpty(folderValue) ? string.Empty : folderValue + "/";
			var path = "Prefabs/" + folder + this.path;
			// Outside play mode the getter yields null.
			return Application.isPlaying ? Resources.Load<GameObject>(path) : (GameObject)null;
		}

		public override bool Equals(object obj)
		{
			var other = obj as PrefabAsset;
			// Two assets are equal when their paths match, whatever folder setting applies.
			return other != null && path == other.path;
		}
	}
}
