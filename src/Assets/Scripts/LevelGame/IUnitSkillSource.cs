/*
 * Gives a character's actions and shells the calls they make back on it: raising action events,
 * setting and reading damage, changing state and skin, mana, healing, masks and its assets. Each
 * implementation decides what each call does.
 */
using Defense.Core.Assets;
using UnityEngine;

namespace Defense.LevelGame
{
    // a character's mechanic, as the actions and shells that it owns see it
    public interface IUnitSkillSource
    {
        /// <summary>
        /// Its three arguments are the action event, a string value and a target object, the same
        /// three that InvokeActoinEvent takes.
        /// </summary>
        Telravo.ThreeArgEvent<ActionEvent, string, GameObject> OnAction { get; }
        void AddMask(MaskAsset mask);
        DamageInfo2 SetDamage(DamageInfo2 damage);
        DamageInfo2 GetDamage();
        void ChangeCondition(System.Type type);
        void ChangeSkin(int skin);
        void IncreaseMana(float value);
        Transform GetTransform();
        void Healing(float value);
        CharacterAssets GetAsset();
        WeaponAsset GetWeapon();
        void InvokeActoinEvent(ActionEvent actionEvent, string value, GameObject target);
        ActionController GetAction();
        void RemoveAllNagativeMasks();
    }
}
