using Telravo;
using UnityEngine;
using Telravo.Serialized;

namespace Defense.Core.Assets
{

    [System.Serializable]
    public class SnapShotAsset : Scriptable
    {
        [Exclude]
        [HideInInspector]
        public string data;

        public override string NoSnapshotCheck01()
        {
            return null;
        }

        public override string NoSnapshotCheck02()
        {
            return null;
        }

        public override string NoSnapshotCheck03()
        {
            return null;
        }

        public override string NoSnapshotCheck04()
        {
            return null;
        }

        public override string NoSnapshotCheck05()
        {
            return null;
        }

        public override string NoSnapshotCheck06()
        {
            return null;
        }

        public override string NoSnapshotCheck07()
        {
            return null;
        }

        public override string NoSnapshotCheck08()
        {
            return null;
        }

        public override string NoSnapshotCheck09()
        {
            return null;
        }

        public override string NoSnapshotCheck10()
        {
            return null;
        }

        public override string NoSnapshotCheck11()
        {
            return null;
        }

        public override string NoSnapshotCheck12()
        {
            return null;
        }

        public override string NoSnapshotCheck13()
        {
            return null;
        }

        public override string NoSnapshotCheck14()
        {
            return null;
        }

        public override string NoSnapshotCheck15()
        {
            return null;
        }

        public override string NoSnapshotCheck16()
        {
            return null;
        }

        public override string NoSnapshotCheck17()
        {
            return null;
        }

        public override string NoSnapshotCheck18()
        {
            return null;
        }

        public override string NoSnapshotCheck19()
        {
            return null;
        }

        public override string NoSnapshotCheck20()
        {
            return null;
        }

        public override string NoSnapshotCheck21()
        {
            return null;
        }

        public override string NoSnapshotCheck22()
        {
            return null;
        }

        public override string NoSnapshotCheck23()
        {
            return null;
        }

        public override string NoSnapshotCheck24()
        {
            return null;
        }

        public override string NoSnapshotCheck25()
        {
            return null;
        }

        public override string NoSnapshotCheck26()
        {
            return null;
        }

        public override string NoSnapshotCheck27()
        {
            return null;
        }

        public override string NoSnapshotCheck28()
        {
            return null;
        }

        public override string NoSnapshotCheck29()
        {
            return null;
        }

        public override string NoSnapshotCheck30()
        {
            return null;
        }

        public override string NoSnapshotCheck31()
        {
            return null;
        }

        public override string NoSnapshotCheck32()
        {
            return null;
        }

    }

}
