// Stand-in for Unity's UnityEngine.Transform and RectTransform (engine not available here):
// the hierarchy, and positions, rotations and scales as plain values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum Space { World, Self }

    public class Transform : Component, IEnumerable
    {
        internal List<Transform> Children = new List<Transform>();
        private Transform parentTransform;
        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;
        /// <summary>
        /// Moving, rotating or scaling never sets this flag in this stub, whereas Unity sets it to
        /// true on any such change.
        /// </summary>
        public bool hasChanged { get; set; }

        internal void CopyFrom(Transform other)
        {
            parentTransform = other.parentTransform;
            if (parentTransform != null)
                parentTransform.Children[parentTransform.Children.IndexOf(other)] = this;
            Children.AddRange(other.Children);
            foreach (Transform c in Children)
                c.parentTransform = this;
            other.Children.Clear();
            localPosition = other.localPosition;
            localRotation = other.localRotation;
            localScale = other.localScale;
        }

        public Transform parent { get { return parentTransform; } set { SetParent(value, true); } }

        public Transform root { get { Transform t = this; while (t.parentTransform != null) t = t.parentTransform; return t; } }

        public int childCount { get { return Children.Count; } }

        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition); }
            set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
            set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
        }

        public Vector3 lossyScale
        {
            get { return parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale); }
        }

        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 right { get { return rotation * Vector3.right; } }
        public Vector3 up { get { return rotation * Vector3.up; } }
        public Vector3 forward { get { return rotation * Vector3.forward; } }

        public void SetParent(Transform p) { SetParent(p, true); }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == this)
                return;
            Vector3 pos = position;
            Quaternion rot = rotation;
            bool wasActive = gameObject != null && gameObject.activeInHierarchy;
            parentTransform?.Children.Remove(this);
            parentTransform = p;
            p?.Children.Add(this);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
            }
            if (gameObject != null && !gameObject.destroyed)
            {
                if (p != null)
                    gameObject.SceneHandle = p.gameObject.SceneHandle;
                if (wasActive != gameObject.activeInHierarchy)
                    gameObject.RefreshHierarchy();
            }
        }

        public void SetPositionAndRotation(Vector3 pos, Quaternion rot) { position = pos; rotation = rot; }

        public Transform GetChild(int index) { return Children[index]; }

        /// <summary>
        /// A root transform reports 0 here and SetSiblingIndex ignores it, unlike Unity, which
        /// orders root objects within their scene.
        /// </summary>
        public int GetSiblingIndex() { return parentTransform == null ? 0 : parentTransform.Children.IndexOf(this); }

        public void SetSiblingIndex(int index)
        {
            if (parentTransform == null)
                return;
            parentTransform.Children.Remove(this);
            parentTransform.Children.Insert(Mathf.Clamp(index, 0, parentTransform.Children.Count), this);
        }

        public void SetAsFirstSibling() { SetSiblingIndex(0); }

        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        public void DetachChildren()
        {
            foreach (Transform c in Children.ToArray())
                c.SetParent(null);
        }

        public bool IsChildOf(Transform p)
        {
            for (Transform t = this; t != null; t = t.parentTransform)
                if (t == p)
                    return true;
            return false;
        }

        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                t = t.Children.FirstOrDefault(c => c.gameObject.name == part);
                if (t == null)
                    return null;
            }
            return t;
        }

        public Transform FindChild(string n) { return Find(n); }

        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }

        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 local = Quaternion.Inverse(rotation) * (p - position);
            Vector3 s = lossyScale;
            return new Vector3(s.x == 0 ? 0 : local.x / s.x, s.y == 0 ? 0 : local.y / s.y, s.z == 0 ? 0 : local.z / s.z);
        }

        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }

        public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }

        public void Translate(Vector3 translation) { Translate(translation, Space.Self); }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            position += relativeTo == Space.World ? translation : TransformDirection(translation);
        }

        public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

        public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self)
                localRotation = localRotation * q;
            else
                rotation = q * rotation;
        }

        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

        public void LookAt(Transform target) { LookAt(target.position); }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 dir = worldPosition - position;
            if (dir != Vector3.zero)
                rotation = Quaternion.LookRotation(dir);
        }

        public IEnumerator GetEnumerator() { return Children.ToList().GetEnumerator(); }

        internal override Component CloneComponent()
        {
            var copy = (Transform)base.CloneComponent();
            copy.Children = new List<Transform>();
            copy.parentTransform = null;
            return copy;
        }

        internal override void DestroyNow()
        {
            gameObject?.DestroyNow();
        }
    }

    public class RectTransform : Transform
    {
        public enum Axis { Horizontal, Vertical }
        public enum Edge { Left, Right, Top, Bottom }

        public Vector2 anchoredPosition { get; set; }
        /// <summary>
        /// The setter drops z, and neither this property nor anchoredPosition touches localPosition
        /// here, whereas in Unity both move the object's local position.
        /// </summary>
        public Vector3 anchoredPosition3D { get { return new Vector3(anchoredPosition.x, anchoredPosition.y, localPosition.z); } set { anchoredPosition = value; } }
        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        /// <summary>
        /// These offsets are stored on their own in this stub, while Unity derives them from
        /// anchors, pivot, anchoredPosition and sizeDelta, and setting them changes those values.
        /// </summary>
        public Vector2 offsetMin { get; set; }
        public Vector2 offsetMax { get; set; }

        /// <summary>
        /// The size is sizeDelta alone here; Unity also adds the span between anchorMin and
        /// anchorMax times the parent's size, so the two agree only when the anchors meet.
        /// </summary>
        public Rect rect { get { return new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y); } }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            sizeDelta = axis == Axis.Horizontal ? new Vector2(size, sizeDelta.y) : new Vector2(sizeDelta.x, size);
        }

        public void GetWorldCorners(Vector3[] corners)
        {
            Rect r = rect;
            corners[0] = TransformPoint(new Vector3(r.xMin, r.yMin));
            corners[1] = TransformPoint(new Vector3(r.xMin, r.yMax));
            corners[2] = TransformPoint(new Vector3(r.xMax, r.yMax));
            corners[3] = TransformPoint(new Vector3(r.xMax, r.yMin));
        }
    }
}
