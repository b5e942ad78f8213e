/*
 * Root asset type. It carries a string id and a database flag, and many getters return that id
 * under different names. The virtual validation members return null in the base class, which means
 * valid. A subclass overrides the ones it needs so that they return an error text.
 */
using System;
using UnityEngine;

namespace Telravo.Serialized
{
    /// <summary>
    /// Base of every game asset: a unique id, a database flag and the editor validation checks,
    /// each returning an error text, or null when the asset is valid.
    /// </summary>
    [Serializable]
    public class Scriptable : ScriptableObject
    {
        /// <summary>
        /// Every id getter below reads this field.
        /// </summary>
        [Tooltip("Id")]
        public string id;

        [Tooltip("On DataBase")]
        public bool onDataBase;

        /// <summary>
        /// The Unity object name, which can differ from id. GetName below returns id, not this
        /// value.
        /// </summary>
        public string assetName
        {
            get { return name; }
        }

        /// <summary>
        /// Every getter from here to the region returns id unchanged. That includes
        /// ActionValidation12, 03, 24 and 28, which are plain non-virtual getters rather than
        /// checks.
        /// </summary>
        public string GetId() { return id; }
        public string GetAssetId() { return id; }
        public string GetScriptableKey() { return id; }
        public string GetKey() { return id; }
        public string GetName() { return id; }
        public string GetItemKey() { return id; }
        public string GetSecondaryKey() { return id; }
        public string GetBonusKey() { return id; }
        public string GetTreeKey() { return id; }
        public string GetIdName() { return id; }
        public string GetIdText() { return id; }
        public string GetIdCode() { return id; }
        public string GetIdValue() { return id; }
        public string GetIdAlias() { return id; }
        public string GetIdLabel() { return id; }
        public string ActionValidation12() { return id; }
        public string GetIdKey() { return id; }
        public string HHKFMMFKOCJ() { return id; }
        public string GetIdString() { return id; }
        public string GetIdEntry() { return id; }
        public string ReadAssetId() { return id; }
        public string GetCurrentValue() { return id; }
        public string GetEntryValue() { return id; }
        public string ReadStoredText() { return id; }
        public string GetSavedValue() { return id; }
        public string ActionValidation03() { return id; }
        public string ActionValidation24() { return id; }
        public string ActionValidation28() { return id; }

        #region Validation
        /// <summary>
        /// Each check in this region returns null, meaning no error, until a subclass overrides it
        /// to return a message. Overriding one check leaves the others passing.
        /// </summary>
        public virtual string ActionValidation02() { return null; }
        public virtual string ActionValidation06() { return null; }
        public virtual string ActionValidation10() { return null; }
        public virtual string ActionValidation16() { return null; }
        public virtual string ActionValidation17() { return null; }
        public virtual string ActionValidation30() { return null; }
        public virtual string ActionValidation32() { return null; }
        public virtual string ActionValidation37() { return null; }
        public virtual string ActionValidation38() { return null; }
        public virtual string ActionValidation39() { return null; }
        public virtual string ActionValidation42() { return null; }
        public virtual string ActionValidation43() { return null; }
        public virtual string ValidateCoreReferences() { return null; }
        #endregion
    }
}
