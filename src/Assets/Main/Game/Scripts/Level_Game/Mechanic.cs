/*
 * Binds a typed action asset to its GameObject: SetAsset stores the asset, reuses or adds an
 * ActionController and initializes it, then adds a MasksController.
 */
using Defense.Core.Assets;
using UnityEngine;
using UnityEngine.UI;

namespace Defense.LevelGame
{
    public class Mechanic<TScriptable> : MonoBehaviour
        where TScriptable : ActionAsset
    {
        internal ActionController Actions { get; private set; }
        internal MasksController Masks { get; private set; }

        /// <summary>
        /// Reads through Actions, so it only works after SetAsset.
        /// </summary>
        internal ActionAsset CurrentAsset => Actions.Asset;

        protected TScriptable Asset { get; private set; }

        public void SetAsset(TScriptable asset, IUnitSkillSource handler)
        {
            Asset = asset;
            Actions = GetComponent<ActionController>();
            if (Actions == null)
            {
                Actions = gameObject.AddComponent<ActionController>();
            }

            // With no handler, this component is used if it implements IUnitSkillSource, otherwise
            // null is passed.
            Actions.Initialize(asset, handler ?? this as IUnitSkillSource);
            Masks = gameObject.AddComponent<MasksController>();
        }
    }
}
