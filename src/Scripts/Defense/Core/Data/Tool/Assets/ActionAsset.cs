/*
 * Gathers, as serializable lists, the other assets an action refers to, along with action types,
 * audio and a float collection, plus two flags about keeping a hash in the Stun and KnockBack
 * states. Every field carries the same "Actions" serialized name, and the validation hook reports
 * no problems.
 */
using System;
using System.Collections.Generic;
using Telravo;
using Telravo.Serialized;

namespace Defense.Core.Assets
{
	[Serializable]
	public class ActionAsset : Scriptable
	{
		[ComponentTypeAttribute(typeof(TriggerAsset), int.MaxValue, false)]
		[UnityEngine.Tooltip("Triggers")]
		[SerializedNameAttribute("Actions")]
		public List<TriggerAsset> triggers;

		/// <summary>
		/// Marked with ExcludeAttribute and, unlike the asset lists, not limited by
		/// ComponentTypeAttribute.
		/// </summary>
		[ExcludeAttribute]
		[SerializedNameAttribute("Actions")]
		public List<Condition> conditions;

		[ComponentTypeAttribute(typeof(WeaponAsset), int.MaxValue, false)]
		[UnityEngine.Tooltip("Weapons")]
		[SerializedNameAttribute("Actions")]
		public List<WeaponAsset> weapons;

		[UnityEngine.Tooltip("FX")]
		[ComponentTypeAttribute(typeof(FXAsset), int.MaxValue, false)]
		[SerializedNameAttribute("Actions")]
		public List<FXAsset> effects;

		/// <summary>
		/// The label and tooltip both name the Stun state, while the field name says KnockBack.
		/// </summary>
		[FieldLabelAttribute("Запрет удаления хэша в состоянии Stun")]
		[UnityEngine.Tooltip("Disable Delete Stun Cash")]
		[SerializedNameAttribute("Actions")]
		public bool disableDeleteKnockBackHas;

		[ComponentTypeAttribute(typeof(ItemAsset), int.MaxValue, false)]
		[UnityEngine.Tooltip("Items")]
		[SerializedNameAttribute("Actions")]
		public List<ItemAsset> actoinItems;

		/// <summary>
		/// Uses TooltipAttribute2 with "ActionSelectDrawer" instead of ComponentTypeAttribute, as
		/// audios and floatCollection do with their own strings.
		/// </summary>
		[TooltipAttribute2("ActionSelectDrawer")]
		[SerializedNameAttribute("Actions")]
		public List<ActionType> actions;

		/// <summary>
		/// The label and tooltip both name the KnockBack state, while the field name says Stun.
		/// </summary>
		[FieldLabelAttribute("Запрет удаления хэша в состоянии KnockBack")]
		[UnityEngine.Tooltip("Disable Delete KnockBack Cash")]
		[SerializedNameAttribute("Actions")]
		public bool disableDeleteStunHash;

		[ComponentTypeAttribute(typeof(UnitAsset), int.MaxValue, false)]
		[UnityEngine.Tooltip("Units")]
		[SerializedNameAttribute("Actions")]
		public List<UnitAsset> units;

		[UnityEngine.Tooltip("Shells")]
		[ComponentTypeAttribute(typeof(ShellAsset), int.MaxValue, false)]
		[SerializedNameAttribute("Actions")]
		public List<ShellAsset> shells;

		[TooltipAttribute2("DrawAudio")]
		[SerializedNameAttribute("Actions")]
		public List<AudioAsset> audios;

		[UnityEngine.Tooltip("Masks")]
		[ComponentTypeAttribute(typeof(MaskAsset), int.MaxValue, false)]
		[SerializedNameAttribute("Actions")]
		public List<MaskAsset> masks;

		[UnityEngine.Tooltip("Empties")]
		[SerializedNameAttribute("Actions")]
		[ComponentTypeAttribute(typeof(EmptyAsset), int.MaxValue, false)]
		public List<EmptyAsset> emptys;

		[ComponentTypeAttribute(typeof(ContentAsset), int.MaxValue, false)]
		[UnityEngine.Tooltip("Content")]
		[SerializedNameAttribute("Actions")]
		public List<ContentAsset> contents;

		[TooltipAttribute2("FloatCollectionDrawer")]
		[SerializedNameAttribute("Actions")]
		public List<float> floatCollection;

		/// <summary>
		/// Returns null in every case; the other assets' checks use null as the no-problem result,
		/// so no field of this asset is validated here.
		/// </summary>
		public virtual string ActionValidation18()
		{
			return null;
		}
	}
}
