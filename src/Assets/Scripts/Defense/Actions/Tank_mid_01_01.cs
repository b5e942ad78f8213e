/*
 * Scripts a tank's wave attacks as public entry methods that all follow one pattern: spawn an
 * effect, play an audio clip by index, then schedule a private spawner through DelayedCallback or
 * DelayedCallbackAlt. Each spawner takes no arguments and fires one shell with its own fixed
 * position, collision type and lane. A shell's placement therefore never depends on which entry
 * scheduled it. Several entries share a spawner, so editing one spawner changes every wave that
 * uses it. No entry reads its connectionId.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Tank_mid_01_01	: Defense.LevelGame.Action, IActionScript
	{
	
		public void StartOpeningWave(string connectionId)
		{
			SpawnEffectNode(1,1,new Vector2(0,0),false,Defense.LevelGame.SpawnLane.Right );
			PlayAudioOnAsset (1);
			// The shell's lane is set inside SpawnOpeningShell (Left), not by this effect's lane
			// (Right).
			DelayedCallback (1473.0f, SpawnOpeningShell);
		}
		public void StartRaidWave(string connectionId)
		{
			SpawnEffectFromController(1,0,new Vector2(0,0),true,Defense.LevelGame.SpawnLane.Left);
			PlayBgm (0);
			DelayedCallback (1392.0f, SpawnRaidShell);
		}
		public void StartFlankWave(string connectionId)
		{
			SpawnEffect(0,1,new Vector2(0,0),true,Defense.LevelGame.SpawnLane.Left);
			PlayAudioFromItem (0);
			DelayedCallbackAlt (446.0f, SpawnFlankShell);
		}
		public void StartRearWave(string connectionId)
		{
			SpawnEffectFromController(1,0,new Vector2(0,0),false,Defense.LevelGame.SpawnLane.Right);
			PlayAudioOneShot (0);
			DelayedCallbackAlt (872.0f, SpawnRearShell);
		}
		public void StartMidWave(string connectionId)
		{
			SpawnEffectFromController(0,0,new Vector2(0,0),true,Defense.LevelGame.SpawnLane.Right );
			PlayAudioFromController (1);
			DelayedCallbackAlt (627.0f, SpawnMidShell);
		}
		public void StartCornerWave(string connectionId)
		{
			SpawnEffectFromController(0,1,new Vector2(0,0),true,Defense.LevelGame.SpawnLane.Right);
			PlayAudioFromItem (1);
			DelayedCallbackAlt (1605.0f, SpawnCornerShell);
		}
		public void StartLowerWave(string connectionId)
		{
			SpawnEffectOnController(0,1,new Vector2(0,0),true,Defense.LevelGame.SpawnLane.Left);
			PlayBgm (1);
			// Reuses SpawnBeginShell, the spawner Begine schedules with its much shorter delay.
			DelayedCallback (1014.0f, SpawnBeginShell);
		}

		public void Begine( string connectionId )
		{
			SpawnEffectFromOthers (0, 0, new Vector2 (0, 0), false, Defense.LevelGame.SpawnLane.Left);
			PlayAudioOneShot (0);
			// SpawnBeginShell is also scheduled by StartLowerWave, StartSweepWave and
			// SendEventAlt, so all four drop the same shell near the origin.
			DelayedCallback (0.5f, SpawnBeginShell);
		}

		public void StartLateWave( string connectionId )
		{
			SpawnEffectFromController (1, 1, new Vector2 (0, 0), true, Defense.LevelGame.SpawnLane.Right);
			PlayAudioFromItem (1);
			DelayedCallbackAlt (731.0f, SpawnLateShell);
		}
		public void StartEchoWave(string connectionId)
		{
			SpawnEffectOnController(0,0,new Vector2(0,0),false,Defense.LevelGame.SpawnLane.Right );
			PlayAudio (1);
			DelayedCallbackAlt (1902.0f, SpawnEchoShell);
		}
		public void StartSupportWave(string connectionId)
		{
			SpawnEffectOnController(1,0,new Vector2(0,0),false,Defense.LevelGame.SpawnLane.Right );
			PlayBgm (1);
			DelayedCallback (483.0f, SpawnSupportShell);
		}
		public void StartSweepWave(string connectionId)
		{
			SpawnEffectAt(0,0,new Vector2(0,0),false,Defense.LevelGame.SpawnLane.Left );
			PlayAudio (0);
			// Schedules the same SpawnBeginShell as Begine, but through DelayedCallbackAlt instead
			// of DelayedCallback.
			DelayedCallbackAlt (743.0f, SpawnBeginShell);
		}
		public void StartFinalWave(string connectionId)
		{
			SpawnEffectNode(0,0,new Vector2(0,0),false,Defense.LevelGame.SpawnLane.Left );
			PlayBgm (1);
			DelayedCallbackAlt (1679.0f, SpawnFinalShell);
		}
		public void StartReinforceWave(string connectionId)
		{
			SpawnEffectAt(1,1,new Vector2(0,0),true,Defense.LevelGame.SpawnLane.Right );
			PlayAudioFromItem (0);
			// Shares SpawnRaidShell with StartRaidWave and StartBridgeWave, so all three end in a
			// shell at (315, 1390) on the Left lane, whatever lane their effects use.
			DelayedCallback (966.0f, SpawnRaidShell);
		}
		public void StartBridgeWave(string connectionId)
		{
			SpawnEffectOnController(0,0,new Vector2(0,0),false,Defense.LevelGame.SpawnLane.Right );
			PlayAudioOnAsset (1);
			DelayedCallback (866.0f, SpawnRaidShell);
		}
		public void SendEventAlt(string connectionId)
		{
			SpawnEffectNode(0,0,new Vector2(0,0),true,Defense.LevelGame.SpawnLane.Left );
			PlayAudioOnAsset (1);
			// Despite its name, this entry follows the same effect, audio and delayed-shell
			// pattern as the waves.
			DelayedCallback (1819.0f, SpawnBeginShell);
		}

		/// <summary>
		/// Each spawner hard-codes its position, so its shell appears at the same point every time
		/// it fires.
		/// </summary>
		private void SpawnEchoShell()
		{
			Vector2 pos = new Vector2 (1882,1598);
			SpawnShellAtPoint(0,1,pos,Defense.LevelGame.CollisionType.HeroCollision,true,Defense.LevelGame.SpawnLane.Right );
		}
		private void SpawnFinalShell()
		{
			Vector2 pos = new Vector2 (1275,1859);
			SpawnShellAtPoint(0,0,pos,Defense.LevelGame.CollisionType.UnitCollision,false,Defense.LevelGame.SpawnLane.Right );
		}

		private void SpawnOpeningShell()
		{
			Vector2 pos = new Vector2 (904,107);
			SpawnShellAtPoint(1,0,pos,Defense.LevelGame.CollisionType.UnitCollision,true,Defense.LevelGame.SpawnLane.Left );
		}

		private void SpawnRaidShell()
		{
			Vector2 pos = new Vector2 (315,1390);
			// Target of three entries, so changing this position or collision type affects
			// StartRaidWave, StartReinforceWave and StartBridgeWave together.
			SpawnShellAt(1,0,pos,Defense.LevelGame.CollisionType.UnitCollision,false,Defense.LevelGame.SpawnLane.Left );
		}
		private void SpawnRearShell()
		{
			Vector2 pos = new Vector2 (1733,792);
			SpawnShellAt(0,0,pos,Defense.LevelGame.CollisionType.HeroCollision,false,Defense.LevelGame.SpawnLane.Right );
		}
		private void SpawnMidShell()
		{
			Vector2 pos = new Vector2 (1034,1197);
			SpawnShellAtPoint(0,1,pos,Defense.LevelGame.CollisionType.HeroCollision,true,Defense.LevelGame.SpawnLane.Left );
		}

		private void SpawnBeginShell()
		{
			// Unlike the other spawners in this class, this position sits next to the origin
			// rather than hundreds of units out.
			Vector2 pos = new Vector2 (0,0.5f);
			SpawnShellAt(0,0,pos,Defense.LevelGame.CollisionType.UnitCollision,false,Defense.LevelGame.SpawnLane.Right );
		}

		private void SpawnCornerShell()
		{
			Vector2 pos = new Vector2 (1601,1316);
			// This is the only spawner that calls SpawnShell rather than SpawnShellAt or
			// SpawnShellAtPoint.
			SpawnShell(0,0,pos,Defense.LevelGame.CollisionType.HeroCollision,true,Defense.LevelGame.SpawnLane.Left );
		}
		private void SpawnLateShell()
		{
			Vector2 pos = new Vector2 (1249,383);
			SpawnShellAtPoint(0,0,pos,Defense.LevelGame.CollisionType.UnitCollision,true,Defense.LevelGame.SpawnLane.Right );
		}

		private void SpawnSupportShell()
		{
			Vector2 pos = new Vector2 (1436,932);
			SpawnShellAt(0,0,pos,Defense.LevelGame.CollisionType.HeroCollision,false,Defense.LevelGame.SpawnLane.Right );
		}
		private void SpawnFlankShell()
		{
			Vector2 pos = new Vector2 (1171,229);
			// Only StartFlankWave schedules this spawner, through DelayedCallbackAlt.
			SpawnShellAt(0,1,pos,Defense.LevelGame.CollisionType.HeroCollision,false,Defense.LevelGame.SpawnLane.Left );
		}
		/// <summary>
		/// The constructor is empty. The class declares no fields of its own.
		/// </summary>
		public Tank_mid_01_01()
		{
		}
	}
}
