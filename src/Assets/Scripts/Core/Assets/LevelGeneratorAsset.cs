/*
 * Holds inspector-editable settings for generating a level: a float time gap between units,
 * integer minimum and maximum bounds for wave pauses and wave lengths, an integer scaling factor,
 * and a list of GeneratorUnit entries. Each of the eight virtual getters makes the same check. It
 * returns its own fixed text when generatorUnits is null or has no elements, and null otherwise. A
 * null result therefore means at least one unit is assigned. Subclasses can override any getter to
 * change its text or its condition.
 */
using Telravo;
using Telravo.Serialized;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Defense.Core.Assets {
	[System.Serializable]
	public class LevelGeneratorAsset : Scriptable {

		[Telravo.FieldLabelAttribute("Растояние между юнитами (time)")]
		[Tooltip("Unit Time Distance")]
		public float unitTimeDistance;

		[Tooltip("Time between wave min")]
		[Telravo.FieldLabelAttribute("Минимальное время продолжительности паузы между вейвами")]
		public int timeBetweenWaveMin;

		[Tooltip("Time between wave min")]
		[Telravo.FieldLabelAttribute("Максимальное время продолжительности паузы между вейвами")]
		public int timeBetweenWaveMax;

		[Telravo.FieldLabelAttribute("Минимальное время продолжительности вейва")]
		[Tooltip("Min wave time")]
		public int minWaveTime;

		[Telravo.FieldLabelAttribute("Максимальное время продолжительности вейва")]
		[Tooltip("Max wave time")]
		public int maxWaveTime;

		[Telravo.FieldLabelAttribute("Коэфициент скалирования шума перлина для смещения юнитов в таймлайне")]
		[Tooltip("NoiseScaler")]
		public int noiseScaler;

		[Tooltip("Referense levels")]
		[Telravo.FieldLabelAttribute("Референтные ссылки для уровни на базе которых будет высраиваться сгенерируемый уровень. Используються все настройти уровня кромен вевов и башен")]
		[Telravo.TooltipAttribute2("DrawGeneratorUnits")]
		public List<GeneratorUnit> generatorUnits;

		/// <summary>
		/// Null and an empty list are handled the same way, so an unassigned list gives text
		/// without throwing.
		/// </summary>
		public virtual string GetChannelMessage() {
			if (generatorUnits == null || generatorUnits.Count == 0) {
				return "chanel";
			}

			// Null means the check passed because the list has at least one element.
			return null;
		}

		/// <summary>
		/// Same null-or-empty test as the other getters. Only the returned text differs.
		/// </summary>
		public virtual string GetEmptyGraphMessage() {
			if(generatorUnits == null || generatorUnits.Count == 0) {
				return "Graf не должен быть пустым";
			}

			return null;
		}

		public virtual string GetEmptyStarsMessage() {
			if(generatorUnits == null || generatorUnits.Count == 0) {
				return "stars";
			}

			return null;
		}

		public virtual string GetIdleMessage() {
			if (generatorUnits == null || generatorUnits.Count == 0) {
				return "idle";
			}

			return null;
		}

		/// <summary>
		/// This getter also returns null once any unit exists, so the hint appears only while the
		/// list is empty.
		/// </summary>
		public virtual string GetDropChanceHint() {
			if (generatorUnits == null || generatorUnits.Count == 0) {
				return "Показать шанс дропа";
			}

			return null;
		}

		public virtual string GetUnitsAssignedMessage() {
			if(generatorUnits == null || generatorUnits.Count == 0) {
				return "Юниты должны быть назначенны в генератор";
			}

			return null;
		}

		public virtual string GetUnitEnergyMessage() {
			if (generatorUnits == null || generatorUnits.Count == 0) {
				return "Энегрия юнита для генератора должна бытьбольше 0";
			}

			return null;
		}

		/// <summary>
		/// Even though the text mentions a list of levels, this getter checks only generatorUnits.
		/// </summary>
		public virtual string GetEmptyLevelsMessage() {
			if (generatorUnits == null || generatorUnits.Count == 0) {
				return "Список уровней не должен быть пустым";
			}

			return null;
		}
	}
}
