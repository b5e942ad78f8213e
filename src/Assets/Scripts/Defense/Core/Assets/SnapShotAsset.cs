/*
 * Holds one serialized snapshot as a string in data, which HideInInspector keeps out of the
 * inspector and which also carries Exclude. Its thirty-two check methods take no input and return
 * null unconditionally. Under the null-means-no-problem convention used by the other assets here,
 * a snapshot therefore never reports an issue unless a subclass overrides one of these virtual
 * checks.
 */
using Telravo;
using UnityEngine;
using Telravo.Serialized;

namespace Defense.Core.Assets
{

    [System.Serializable]
    public class SnapShotAsset : Scriptable
    {
        /// <summary>
        /// HideInInspector hides the field in Unity's inspector while it stays public and
        /// serialized by Unity. No method in this class reads or writes data.
        /// </summary>
        [Exclude]
        [HideInInspector]
        public string data;

        /// <summary>
        /// Returns null without looking at data, so it passes for any value, including null or "".
        /// </summary>
        public virtual string NoSnapshotCheck01()
        {
            return null;
        }

        public virtual string NoSnapshotCheck02()
        {
            return null;
        }

        public virtual string NoSnapshotCheck03()
        {
            return null;
        }

        public virtual string NoSnapshotCheck04()
        {
            return null;
        }

        public virtual string NoSnapshotCheck05()
        {
            return null;
        }

        public virtual string NoSnapshotCheck06()
        {
            return null;
        }

        public virtual string NoSnapshotCheck07()
        {
            return null;
        }

        public virtual string NoSnapshotCheck08()
        {
            return null;
        }

        public virtual string NoSnapshotCheck09()
        {
            return null;
        }

        public virtual string NoSnapshotCheck10()
        {
            return null;
        }

        public virtual string NoSnapshotCheck11()
        {
            return null;
        }

        public virtual string NoSnapshotCheck12()
        {
            return null;
        }

        public virtual string NoSnapshotCheck13()
        {
            return null;
        }

        public virtual string NoSnapshotCheck14()
        {
            return null;
        }

        public virtual string NoSnapshotCheck15()
        {
            return null;
        }

        /// <summary>
        /// Identical to every other check here; a subclass override is the only way for one of them
        /// to report something.
        /// </summary>
        public virtual string NoSnapshotCheck16()
        {
            return null;
        }

        public virtual string NoSnapshotCheck17()
        {
            return null;
        }

        public virtual string NoSnapshotCheck18()
        {
            return null;
        }

        public virtual string NoSnapshotCheck19()
        {
            return null;
        }

        public virtual string NoSnapshotCheck20()
        {
            return null;
        }

        public virtual string NoSnapshotCheck21()
        {
            return null;
        }

        public virtual string NoSnapshotCheck22()
        {
            return null;
        }

        public virtual string NoSnapshotCheck23()
        {
            return null;
        }

        public virtual string NoSnapshotCheck24()
        {
            return null;
        }

        public virtual string NoSnapshotCheck25()
        {
            return null;
        }

        public virtual string NoSnapshotCheck26()
        {
            return null;
        }

        public virtual string NoSnapshotCheck27()
        {
            return null;
        }

        public virtual string NoSnapshotCheck28()
        {
            return null;
        }

        public virtual string NoSnapshotCheck29()
        {
            return null;
        }

        public virtual string NoSnapshotCheck30()
        {
            return null;
        }

        public virtual string NoSnapshotCheck31()
        {
            return null;
        }

        /// <summary>
        /// The final check, which also ignores data and returns null.
        /// </summary>
        public virtual string NoSnapshotCheck32()
        {
            return null;
        }

    }

}
