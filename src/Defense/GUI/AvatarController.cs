/*
 * On Awake, queues a one-shot idle_talk and then a looping idle on the Spine skeleton's track 0.
 */
using Spine;
using Spine.Unity;
using UnityEngine;

using Telravo;


namespace Defense.GUI
{
	public class AvatarController : MonoBehaviour 
	{
		public SkeletonGraphic SkeletonView;

		private void Awake()
		{
			SkeletonView.AnimationState.AddAnimation(0, "idle_talk", false, 0.5f);
			SkeletonView.AnimationState.AddAnimation(0, "idle", true, 4.3f);
		}
	}
}
