/*
 * Defines a serializable level description that groups its audio, background and sky prefabs,
 * two-tower setup, waves, rewards, gates, movement overrides and generator under named serialized
 * groups. It also validates that the essential pieces are set, checking fields in a fixed order
 * and reporting only the first problem found.
 */
namespace Defense.Core.Assets
{
	using System;
	using System.Collections.Generic;
	using Telravo;
	using Telravo.Serialized;
	using UnityEngine;

	[Serializable]
	public class LevelAsset : ActionAsset
	{
		[SerializedName("Grafic"), Tooltip("Audio")]
		public AudioAsset ambient_audio;

		[SerializedName("Grafic"), Tooltip("Background Prefab")]
		public PrefabAsset backroundPrefab;

		[Tooltip("Sky Prefab"), SerializedName("Grafic")]
		public PrefabAsset skyPrefab;

		[Tooltip("Light Colour"), SerializedName("Grafic")]
		public Color light_color;

		[Tooltip("Towers"), SerializedName("Tower"), ComponentType(typeof(TowerAsset), 2, false)]
		public List<TowerAsset> towers;

		[SerializedName("Tower"), FieldLabel("Начальное состояние первой башни"), Tooltip("Tower 1 status")]
		public TowerStatus tower1beginStatus;

		[Tooltip("Tower 2 status"), FieldLabel("Начальное состояние второй башни"), SerializedName("Tower")]
		public TowerStatus tower2beginStatus;

		[Tooltip("Tower 1 Offset"), SerializedName("Tower")]
		public float tower1offset;

		[Tooltip("Tower 2 Offset"), SerializedName("Tower")]
		public float tower2offset;

		[SerializedName("Setting"), Tooltip("Name tag")]
		public StringLocalizationAsset name_tag;

		[SerializedName("Setting"), TooltipAttribute2("WaveDrawer")]
		public List<LevelWave> waves;

		[FieldLabel("Изображение черепа для таблетки на карте"), SerializedName("Setting"), Tooltip("Hard Level Node")]
		public bool hardLevelNode;

		[FieldLabel("Награды за завершение уровня"), ComponentType(typeof(RewardAsset), 2147483647, false), SerializedName("Setting"), Tooltip("Level Rewards")]
		public List<RewardAsset> rewards;

		[ComponentType(typeof(GateAsset), 2147483647, false), Tooltip("Gates"), SerializedName("Setting")]
		public List<GateAsset> gates;

		[SerializedName("Setting"), Tooltip("Override Acceleration.")]
		public float overrideAcceleration;

		[SerializedName("Setting"), Tooltip("Override Deceleration.")]
		public float overrideDeceleration;

		[ComponentType(typeof(LevelGeneratorAsset), 2147483647, false), SerializedName("Generator"), Tooltip("Level Generator")]
		public LevelGeneratorAsset generator;

		/// <summary>
		/// Validation rejects 0, so a new asset, whose int field starts at 0, fails until this is
		/// given another value.
		/// </summary>
		[Tooltip("Progress Reward Index"), SerializedName("Generator")]
		public int progressRewardIndex;

		/// <summary>
		/// Returns the message of the first failing check, or null when every check passes. Checks
		/// run in this order: background prefab, sky prefab, wave list, each wave's entries,
		/// ambient clip, progress reward index.
		/// </summary>
		public override string ActionValidation18()
		{
			if (this.backroundPrefab == null)
			{
				return "Префаб бэкграунда уровня должен быть назначен";
			}
			if (this.skyPrefab == null)
			{
				return "Префаб неба уровня должен быть назначен";
			}
			// A null or empty wave list fails here, before the per-wave loop, so the loop always
			// has at least one entry.
			if (this.waves == null || this.waves.Count == 0)
			{
				return "Wave игры должен быть назначен";
			}
			List<LevelWave>.Enumerator enumerator = this.waves.GetEnumerator();
			try
			{
				// Each LevelWave must hold a non-null, non-empty wave list; with waves holding one
				// filled entry and then an empty one, validation fails on the second.
				while (enumerator.MoveNext())
				{
					LevelWave current = enumerator.Current;
					if (current.wave == null || current.wave.Count == 0)
					{
						return "Вейв должен быть назначен в игру";
					}
				}
			}
			finally
			{
				// Disposing in finally releases the enumerator even when the loop returns early
				// with an error message.
				enumerator.Dispose();
			}
			if (this.ambient_audio.clip == null)
			{
				return "Фоновый звук уровня должен быть назначен";
			}
			if (this.progressRewardIndex == 0)
			{
				return "Индекс прогресса ревардов не должен быть 0";
			}
			return null;
		}

		public LevelAsset()
		{
		}
	}
}
