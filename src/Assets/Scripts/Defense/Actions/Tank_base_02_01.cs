/*
 * Scripts a tank's two wave attacks and its Begine opener. Each public entry spawns an effect and
 * plays an audio clip by index straight away, then schedules a private spawner that fires one
 * shell at a fixed position. The connectionId argument is never read.
 */
using UnityEngine;
using Defense.LevelGame;

namespace Defense.Actions
{
	public class Tank_base_02_01	: Defense.LevelGame.Action, IActionScript
	{

		public void StartFirstWave(string connectionId)
		{
			SpawnEffectOnController(0,1,new Vector2(0,0),true,Defense.LevelGame.SpawnLane.Left );
			PlayAudio (1);
			// The shell is not spawned here. SpawnWaveShell runs only when the delayed callback
			// fires, and StartSecondWave schedules the same spawner.
			DelayedCallback (203.0f, SpawnWaveShell);
		}		
		public void StartSecondWave(string connectionId)
		{
			SpawnEffectAt(1,0,new Vector2(0,0),false,Defense.LevelGame.SpawnLane.Right);
			PlayAudioOneShot (1);
			DelayedCallbackAlt (816.0f, SpawnWaveShell);
		}

		public void Begine(string connectionId)
		{
			SpawnEffectFromOthers(0,0,new Vector2(0,0),false,Defense.LevelGame.SpawnLane.Right );
			PlayAudioOneShot (0);
			DelayedCallback (0.7f, SpawnBeginShell);
		}

		private void SpawnWaveShell()
		{
			Vector2 pos = new Vector2 (634,1397);
			SpawnShellAt(1,0,pos,Defense.LevelGame.CollisionType.HeroCollision,false,Defense.LevelGame.SpawnLane.Right);
		}
		private void SpawnBeginShell()
		{
			Vector2 pos = new Vector2 (2,0);
			SpawnShellAt(0,0,pos,Defense.LevelGame.CollisionType.UnitCollision,false,Defense.LevelGame.SpawnLane.Right);
		}
		public Tank_base_02_01()
		{
		}
	}
}
