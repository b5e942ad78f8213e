/*
 * Builds one indicator per wave, marking cleared waves with the inactive sprite, and on each hero
 * death switches the first Energy indicators to the active sprite with an animation. Start adds
 * the death listener and OnDestroy removes it.
 */
using System.Collections.Generic;
using Defense.LevelUp;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.GUI
{
	public class WavesRadeIndicators : MonoBehaviour
	{
		public GameObject IndicatorPrefab;

		public Sprite ActiveSprite;

		public Sprite InactiveSprite;

		private List<Image> indicators = new List<Image>();

		private void UpdateIndicators()
		{
			for (int a = 0; a < Telravo.Singleton<Defense.LevelGame.LevelController>.Instance2.Energy; a++)
			{
				// The Count check keeps an Energy above the indicator count, or an empty list when
				// assets weren't loaded, from indexing out of range. Indicators that are already
				// active aren't animated again.
				if (a < indicators.Count && indicators[a].sprite != ActiveSprite)
				{
					indicators[a].sprite = ActiveSprite;
					indicators[a].GetComponent<Animator>().SetTrigger("Update");
				}
			}
		}

		private void Start()
		{
			if (Telravo.Singleton<AssetDataBaseManager>.Instance2.IsLoaded)
			{
				int waveCount = Telravo.Singleton<LevelUpManager>.Instance2.Profile.WaveCount;
				int clearedWaveCount = Telravo.Singleton<LevelUpManager>.Instance2.Profile.ClearedWaveCount;
				for (int i = 0; i < waveCount; i++)
				{
					GameObject gameObject = Object.Instantiate(IndicatorPrefab);
					gameObject.transform.SetParent(base.transform, false);
					Image component = gameObject.GetComponent<Image>();
					indicators.Add(component);
					// For example, with 5 waves and 2 cleared, indicators 0 and 1 get the inactive
					// sprite and the rest keep the prefab's sprite.
					if (i < clearedWaveCount)
					{
						component.sprite = InactiveSprite;
					}
				}
			}
			Defense.LevelGame.LevelController.OnHeroDied.AddListener(UpdateIndicators);
		}

		public void OnDestroy()
		{
			Defense.LevelGame.LevelController.OnHeroDied.RemoveListener(UpdateIndicators);
		}
	}
}
