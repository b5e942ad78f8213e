/*
 * Each public handler ignores its string argument and builds one fixed Vector2. It passes that
 * vector, two literal indices, a flag and a lane to one of several inherited effect-spawn helpers.
 * It then calls ShakeCamera, ShakeCameraAlt or ShakeCameraDirect with a literal value. The
 * handlers share no state and never call each other, so the order of invocation does not change
 * what any single call passes. Each ImpactAt name repeats the coordinates in its vector, so the
 * name and the vector must be edited together.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class MBoss_foresttank_impact : Action , IScriptedAction
	{
		public void ImpactAt453x554(string data)
		{
			Vector2 v2 = new Vector2(453.000000f,554.000000f);
			SpawnEffect(0, 1, v2, false, SpawnLane.Left);
			// Which shake helper a handler uses varies from handler to handler, as do the values,
			// which run from 65 to 1986 among the ImpactAt handlers. Changing one handler's shake
			// touches only its own call.
			ShakeCameraAlt( 737.000000f);
		}
		public void ImpactAt819x237(string data)
		{
			Vector2 v2 = new Vector2(819.000000f,237.000000f);
			SpawnEffectOnController(0, 0, v2, false, SpawnLane.Left);
			ShakeCamera( 1261.000000f);
		}
		public void ImpactAt424x1930(string data)
		{
			Vector2 v1 = new Vector2(424.000000f,1930.000000f);
			// Only some handlers pass true for the flag, as this one does. The flag and the lane
			// are chosen per handler, independently of the spawn helper used.
			SpawnEffect(0, 0, v1, true, SpawnLane.Right);
			ShakeCameraAlt( 1177.000000f);
		}
		public void ImpactAt1922x524(string data)
		{
			Vector2 v2 = new Vector2(1922.000000f,524.000000f);
			SpawnEffectOnController(0, 1, v2, false, SpawnLane.Left);
			ShakeCameraDirect( 1698.000000f);
		}
		public void ImpactAt1952x1088(string data)
		{
			Vector2 v1 = new Vector2(1952.000000f,1088.000000f);
			SpawnEffectFromController(1, 1, v1, true, SpawnLane.Right);
			ShakeCamera( 963.000000f);
		}
		public void ImpactAt114x301(string data)
		{
			Vector2 v2 = new Vector2(114.000000f,301.000000f);
			SpawnEffectNode(0, 1, v2, false, SpawnLane.Right);
			ShakeCamera( 154.000000f);
		}
		public void ImpactAt510x976(string data)
		{
			Vector2 v2 = new Vector2(510.000000f,976.000000f);
			SpawnEffect(1, 0, v2, false, SpawnLane.Left);
			ShakeCamera( 65.000000f);
		}
		public void Begine(string data)
		{
			// Begine's vector, (-0.5, 0), and its shake value, 0.3, are far smaller than the
			// values in every ImpactAt handler.
			Vector2 v3 = new Vector2(-0.500000f,0.000000f);
			SpawnEffectFromOthers(1, 0, v3, false, SpawnLane.Right);
			ShakeCamera( 0.300000f);
		}
		public void ImpactAt1193x134(string data)
		{
			Vector2 v1 = new Vector2(1193.000000f,134.000000f);
			SpawnEffectAt(0, 1, v1, false, SpawnLane.Right);
			ShakeCameraDirect( 370.000000f);
		}
		public void ImpactAt175x555(string data)
		{
			Vector2 v3 = new Vector2(175.000000f,555.000000f);
			SpawnEffectOnController(1, 0, v3, true, SpawnLane.Right);
			ShakeCameraDirect( 1567.000000f);
		}
		public void ImpactAt1562x340(string data)
		{
			Vector2 v3 = new Vector2(1562.000000f,340.000000f);
			SpawnEffectNode(0, 0, v3, false, SpawnLane.Left);
			ShakeCameraDirect( 175.000000f);
		}
		/// <summary>
		/// This empty parameterless constructor adds nothing beyond the base Action constructor.
		/// </summary>
		public MBoss_foresttank_impact()
		{
		}
		public void ImpactAt484x1237(string data)
		{
			Vector2 v1 = new Vector2(484.000000f,1237.000000f);
			SpawnEffectNode(0, 0, v1, true, SpawnLane.Left);
			ShakeCameraDirect( 1917.000000f);
		}
		public void ImpactAt1781x485(string data)
		{
			Vector2 v2 = new Vector2(1781.000000f,485.000000f);
			SpawnEffectOnController(1, 1, v2, false, SpawnLane.Right);
			ShakeCameraAlt( 1986.000000f);
		}
		public void ImpactAt19x1279(string data)
		{
			Vector2 v1 = new Vector2(19.000000f,1279.000000f);
			SpawnEffect(1, 1, v1, true, SpawnLane.Left);
			ShakeCameraAlt( 872.000000f);
		}
		public void ImpactAt392x1223(string data)
		{
			Vector2 v1 = new Vector2(392.000000f,1223.000000f);
			SpawnEffectNode(1, 1, v1, false, SpawnLane.Left);
			ShakeCameraAlt( 936.000000f);
		}
		public void ImpactAt567x352(string data)
		{
			Vector2 v2 = new Vector2(567.000000f,352.000000f);
			SpawnEffect(1, 0, v2, false, SpawnLane.Right);
			ShakeCameraDirect( 381.000000f);
		}
	}
}
