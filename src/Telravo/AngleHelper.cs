/*
 * Computes 2D angles in degrees and builds a frame-rate-scaled rotation that eases a transform
 * toward a point around the Z axis.
 */
using UnityEngine;

namespace Telravo
{
    public static class AngleHelper
    {
        public static float GetAngle(Vector2 from, Vector2 to)
        {
            // Atan2 keeps the quadrant, so from (0,0) to (-1,0) gives 180 and to (0,-1) gives -90.
            return Mathf.Atan2(to.y - from.y, to.x - from.x) * 180f / Mathf.PI;
        }

        public static Quaternion RotateTowards(Transform target, Vector3 targetPosition, float speed, int angleOffset)
        {
            var direction = targetPosition - target.position;
            var angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;

            angle -= angleOffset;

            var targetRotation = Quaternion.AngleAxis(angle, Vector3.forward);

            // Only returns the blended rotation; the caller must assign it to the transform.
            return Quaternion.Slerp(target.rotation, targetRotation, Time.deltaTime * speed);
        }
    }
}
