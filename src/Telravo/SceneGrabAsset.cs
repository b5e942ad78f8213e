/*
 * Defines an asset type that holds a serializable list of named actions, a sample count and
 * thirty-seven virtual text hooks. In this class every hook returns null, so any text comes only
 * from a subclass override, and callers should treat null as no text.
 */
using System.Collections.Generic;
using Telravo.Serialized;
using UnityEngine;

namespace Telravo
{
    public class SceneGrabAsset : Scriptable
    {
        /// <summary>
        /// [System.Serializable] lets Unity store each Action as a nested entry in the actions list
        /// when the host asset is serialized.
        /// </summary>
        [System.Serializable]
        public class Action
        {
            /// <summary>
            /// A 2D value kept with the action; nothing in this class reads it.
            /// </summary>
            public Vector2 input;
            /// <summary>
            /// Plain names stored as strings with no checks, so empty, null or duplicate values are
            /// all accepted.
            /// </summary>
            public string actionName;
            public string objectName;
        }

        /// <summary>
        /// Kept in list order with no deduplication; nothing in this class reads or changes it.
        /// </summary>
        public List<Action> actions;
        /// <summary>
        /// A plain int with no range check, so zero or negative values pass through unchanged.
        /// </summary>
        public int samples;

        /// <summary>
        /// A hook that returns null in this class; override it to supply text. ScriptableText02
        /// through ScriptableText37 follow the same pattern.
        /// </summary>
        public virtual string ScriptableText01()
        {
            return null;
        }

        public virtual string ScriptableText02()
        {
            return null;
        }

        public virtual string ScriptableText03()
        {
            return null;
        }

        public virtual string ScriptableText04()
        {
            return null;
        }

        public virtual string ScriptableText05()
        {
            return null;
        }

        public virtual string ScriptableText06()
        {
            return null;
        }

        public virtual string ScriptableText07()
        {
            return null;
        }

        public virtual string ScriptableText08()
        {
            return null;
        }

        public virtual string ScriptableText09()
        {
            return null;
        }

        public virtual string ScriptableText10()
        {
            return null;
        }

        public virtual string ScriptableText11()
        {
            return null;
        }

        public virtual string ScriptableText12()
        {
            return null;
        }

        public virtual string ScriptableText13()
        {
            return null;
        }

        public virtual string ScriptableText14()
        {
            return null;
        }

        public virtual string ScriptableText15()
        {
            return null;
        }

        public virtual string ScriptableText16()
        {
            return null;
        }

        public virtual string ScriptableText17()
        {
            return null;
        }

        public virtual string ScriptableText18()
        {
            return null;
        }

        public virtual string ScriptableText19()
        {
            return null;
        }

        public virtual string ScriptableText20()
        {
            return null;
        }

        public virtual string ScriptableText21()
        {
            return null;
        }

        public virtual string ScriptableText22()
        {
            return null;
        }

        public virtual string ScriptableText23()
        {
            return null;
        }

        public virtual string ScriptableText24()
        {
            return null;
        }

        public virtual string ScriptableText25()
        {
            return null;
        }

        public virtual string ScriptableText26()
        {
            return null;
        }

        public virtual string ScriptableText27()
        {
            return null;
        }

        public virtual string ScriptableText28()
        {
            return null;
        }

        public virtual string ScriptableText29()
        {
            return null;
        }

        public virtual string ScriptableText30()
        {
            return null;
        }

        public virtual string ScriptableText31()
        {
            return null;
        }

        public virtual string ScriptableText32()
        {
            return null;
        }

        public virtual string ScriptableText33()
        {
            return null;
        }

        public virtual string ScriptableText34()
        {
            return null;
        }

        public virtual string ScriptableText35()
        {
            return null;
        }

        public virtual string ScriptableText36()
        {
            return null;
        }

        public virtual string ScriptableText37()
        {
            // Last of the hooks; adding a thirty-eighth needs another virtual method, because each
            // hook is a separate member rather than an indexed lookup.
            return null;
        }
    }
}
