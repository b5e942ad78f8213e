using System.Collections.Generic;
using Telravo.Serialized;
using UnityEngine;

namespace Telravo
{
    public class SceneGrabAsset : Scriptable
    {
        [System.Serializable]
        public class Action
        {
            public Vector2 input;
            public string actionName;
            public string objectName;
        }

        public List<Action> actions;
        public int samples;

        public override string ScriptableText01()
        {
            return null;
        }

        public override string ScriptableText02()
        {
            return null;
        }

        public override string ScriptableText03()
        {
            return null;
        }

        public override string ScriptableText04()
        {
            return null;
        }

        public override string ScriptableText05()
        {
            return null;
        }

        public override string ScriptableText06()
        {
            return null;
        }

        public override string ScriptableText07()
        {
            return null;
        }

        public override string ScriptableText08()
        {
            return null;
        }

        public override string ScriptableText09()
        {
            return null;
        }

        public override string ScriptableText10()
        {
            return null;
        }

        public override string ScriptableText11()
        {
            return null;
        }

        public override string ScriptableText12()
        {
            return null;
        }

        public override string ScriptableText13()
        {
            return null;
        }

        public override string ScriptableText14()
        {
            return null;
        }

        public override string ScriptableText15()
        {
            return null;
        }

        public override string ScriptableText16()
        {
            return null;
        }

        public override string ScriptableText17()
        {
            return null;
        }

        public override string ScriptableText18()
        {
            return null;
        }

        public override string ScriptableText19()
        {
            return null;
        }

        public override string ScriptableText20()
        {
            return null;
        }

        public override string ScriptableText21()
        {
            return null;
        }

        public override string ScriptableText22()
        {
            return null;
        }

        public override string ScriptableText23()
        {
            return null;
        }

        public override string ScriptableText24()
        {
            return null;
        }

        public override string ScriptableText25()
        {
            return null;
        }

        public override string ScriptableText26()
        {
            return null;
        }

        public override string ScriptableText27()
        {
            return null;
        }

        public override string ScriptableText28()
        {
            return null;
        }

        public override string ScriptableText29()
        {
            return null;
        }

        public override string ScriptableText30()
        {
            return null;
        }

        public override string ScriptableText31()
        {
            return null;
        }

        public override string ScriptableText32()
        {
            return null;
        }

        public override string ScriptableText33()
        {
            return null;
        }

        public override string ScriptableText34()
        {
            return null;
        }

        public override string ScriptableText35()
        {
            return null;
        }

        public override string ScriptableText36()
        {
            return null;
        }

        public override string ScriptableText37()
        {
            return null;
        }
    }
}
