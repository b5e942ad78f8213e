/*
 * Scripts an ultimate: a blue light, an effect and a sound start at once, a flash with camera
 * shake and two effects follow at 1.4 seconds, and six shells spawn on the right lane between 1.9
 * and 2.6 seconds.
 */
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
	public class Tank_ult_01_01 : Action, IScriptedAction
	{
		public void Begine(string argument)
		{
			CreateLightEffect(1f, 0.2f, 1f, -1f, new Color32(3, 98, 255, 0));        
            SpawnEffectFromOthers(2, 0, new Vector2(0, 0), false, SpawnLane.Left);
            PlayAudioOneShot(0);
			DelayedCallback(1.4f, sc);
			
			// Each delay counts from Begine, not from the previous spawn, so the pairs sharing 2.3
			// or 2.6 seconds land together.
			creat(0, 1.9f, new Vector2(7f, 0.4f));
            creat(0, 2.1f, new Vector2(9f, -0.3f));
            creat(0, 2.3f, new Vector2(5f, -0.3f));
            creat(0, 2.3f, new Vector2(11f, 0.1f));
            creat(0, 2.6f, new Vector2(13f, 0f));
            creat(0, 2.6f, new Vector2(3f, 0f));
		}
		void sc()
		{
			ShakeCamera(0.4f);
			CreateLightEffect(0f, 0f, 0.1f, 5f, new Color32(255, 255, 255, 1));
            SpawnEffectFromOthers(0, 0, new Vector2(0, 0), false, SpawnLane.Left);
            SpawnEffectFromOthers(1, 0, new Vector2(0, 0), false, SpawnLane.Left);
        }

        public void creat(int id,float t,Vector2 pos)
        {
            DelayedCallback(t, () => SpawnShellAt(id, 0, pos, CollisionType.UnitCollision, false, SpawnLane.Right));
        }
	}
}
