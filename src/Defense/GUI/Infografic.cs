using UnityEngine;

namespace Defense.GUI
{
	// A level-scene label (progress bar, item drop, …) that stays over the object it belongs to.
	public class Infografic : MonoBehaviour
	{
		private Transform followTarget;
		private Vector3 followOffset;

		internal void SetFollowTarget(Transform target, Vector3 offset)
		{
			followTarget = target;
			followOffset = offset;
			LateUpdate();
		}

		internal void SetFollowTarget4(Transform target, Vector3 offset) { SetFollowTarget(target, offset); }

		internal void SetFollowTarget6(Transform target, Vector3 offset) { SetFollowTarget(target, offset); }

		protected virtual void LateUpdate()
		{
			if (followTarget != null)
				transform.position = followTarget.position + followOffset;
		}
	}
}
