/*
 * Holds one world's configuration: its localized name tag, raid wave count, levels, loading
 * sprite, missions, free chest generators, chest open timer and ad item generators.
 * ValidateWorldAsset23 checks these fields in a fixed order and returns the message of the first
 * check that fails, or null when every check passes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Telravo;
using Telravo.Serialized;

namespace Defense.Core.Assets {
[Serializable]
public class WorldAsset : Scriptable {
	
	[Tooltip("Name tag")]
	public StringLocalizationAsset name_tag;
	
	/// <summary>
	/// Must be greater than zero; validation rejects zero and negative counts.
	/// </summary>
	[Tooltip("Rade wave Count")][FieldLabel("Колличество вейвов в рейде на текущем мире")]
	public int radeWaveCount;
	
	[Tooltip("Levels")][ComponentType(typeof(LevelAsset), int.MaxValue, false)]
	public List<LevelAsset> levels;

	[Tooltip("Loading Sprite")]
	public SpriteAsset loadingImage;

	[Tooltip("Missions")][ComponentType(typeof(MissionAsset), int.MaxValue, true)][FieldLabel("Статестические миссии для мира")]
	public List<MissionAsset> missions;

	[Tooltip("Free Chest Generator")][ComponentType(typeof(RewardGeneratorAsset), int.MaxValue, false)]
	public List<RewardGeneratorAsset> freeChestgenerators;

	[Tooltip("Chest Open Timer")][FieldLabel("Время до открытия сундука для текущего мира")]
	public TimerAsset chestTimerToOpen;
	
	[Tooltip("Item Ads Generator")][ComponentType(typeof(RewardGeneratorAsset), 1, false)]
	public List<RewardGeneratorAsset> itemAdsGenerator;
	
	/// <summary>
	/// Reports only the first failing check, so a world with no levels and no loading sprite yields
	/// just the levels message. name_tag and chestTimerToOpen are never checked here.
	/// </summary>
	public virtual string ValidateWorldAsset23 ()
	{
		// A null list and an empty list fail the same way, as in the other list checks below.
		if(this.levels == null || this.levels.Count == 0)
			return "Список уровней не должен быть пустым";
		if(this.missions == null || this.missions.Count == 0)
			return "Список миссий должен быть назначен";
		if(this.loadingImage == null)
			return "Спрайт лоадинга должен быть назначен";
		if(this.radeWaveCount <= 0)
			return "Колличество вейвов рейда должн быть > 0";
		if(this.freeChestgenerators == null || this.freeChestgenerators.Count == 0)
			return "Генератор бесплатного сундука должен быть назначен";
		if(this.itemAdsGenerator == null || this.itemAdsGenerator.Count == 0)
			return "Генератор рассходников за рекламу должен быть назначен";
		// Callers should treat a null result as "valid" and any string as the error to show.
		return null;
	}//end ValidateWorldAsset23
}//end WorldAsset

}
