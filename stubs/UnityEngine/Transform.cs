// Stand-in for UnityEngine.Transform: position and rotation kept local to the parent, children in
// order, LookAt and TransformDirection.
using System.Collections;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        Transform parentT;
        internal readonly List<Transform> Children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;

        public Transform parent
        {
            get => parentT != null && !parentT.destroyed ? parentT : null;
            set => SetParent(value);
        }

        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 pos = position;
            Quaternion rot = rotation;
            parentT?.Children.Remove(this);
            parentT = p;
            p?.Children.Add(this);
            Engine.Changed();
            if (worldPositionStays) { position = pos; rotation = rot; }
        }

        public Vector3 position
        {
            // No parent scale is applied, unlike Unity's position.
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public Vector3 forward => rotation * Vector3.forward;
        public int childCount => Children.Count;
        public Transform GetChild(int index) => Children[index];

        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;

        public void LookAt(Transform target) => LookAt(target.position);
        public void LookAt(Vector3 worldPosition)
        {
            Vector3 d = worldPosition - position;
            if (d.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(d);
        }


        /// <summary>
        /// Walks a copy of the children, unlike Unity, whose enumerator reads them by live index.
        /// </summary>
        public IEnumerator GetEnumerator() => new List<Transform>(Children).GetEnumerator();
    }
}
