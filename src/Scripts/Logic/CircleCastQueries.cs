/*
 * Finds 2D colliders inside a circle on the given layers by casting a circle over zero distance,
 * so each query acts as an overlap test at the center.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Defense.LevelGame {
	public static class CircleCastQueries {
		//CircleCast用
		public static Collider2D GetFirstColliderInCircle (Vector3 center, float radius, LayerMask layerMask) {
			// With no hit, the returned hit is empty and its collider is null, so the caller gets
			// null.
			return Physics2D.CircleCast (center, radius, Vector2.zero, 0f, layerMask).collider;
		}

		public static List<Collider2D> GetCollidersInCircle (Vector3 center, float radius, LayerMask layerMask, bool reserved = false) {
			// An empty cast gives an empty list, never null.
			RaycastHit2D[] hits = Physics2D.CircleCastAll (center, radius, Vector2.zero, 0f, layerMask);
			List<Collider2D> collider = new List<Collider2D> ();
			foreach (RaycastHit2D hit in hits) {
				collider.Add (hit.collider);
			}
			return collider;
		}

		public static bool IsColliderInCircle (Collider2D target, Vector3 center, float radius, LayerMask layerMask) {
			if (target == null)
				return false;
			// Returns true only if the target is among the hits, so a target on a layer outside
			// the mask counts as outside.
			RaycastHit2D[] hits = Physics2D.CircleCastAll (center, radius, Vector2.zero, 0f, layerMask);
			foreach (RaycastHit2D hit in hits) {
				if (hit.collider == target) {
					return true;
				}
			}
			return false;
		}
	}
}
