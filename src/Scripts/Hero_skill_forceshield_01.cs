/*
 * Plays a short scripted sequence in each public method. Each one makes a call to GrantMask,
 * AddMaskOnItem or AddMaskOnController with index 0 or 1, spawns an effect, plays one audio call
 * at once, and then schedules a second audio call through DelayedCallback or DelayedCallbackAlt.
 * All of these helpers are inherited from Defense.LevelGame.Action. The private methods at the end
 * each wrap one audio call with a fixed index and serve as the delayed delegates.
 */
using System;
using Defense.LevelGame;
using Telravo;
using UnityEngine;

namespace Defense.Actions
{
	public class Hero_skill_forceshield_01 : Defense.LevelGame.Action, IActionScript
	{
		/// <summary>
		/// Every spawn call passes default(Vector2), which is (0, 0), as its third argument,
		/// followed by a bool and a SpawnLane. This one spawns with false on the Left lane, and
		/// after a delay of 634, PlayControllerAudioOnLate plays controller audio index 1.
		/// </summary>
		public void CastShieldWave(string parameter)
		{
			this.AddMaskOnItem(1);
			this.SpawnEffectAt(1, 1, default(Vector2), false, SpawnLane.Left);
			this.PlayAudioFromItem(1);
			this.DelayedCallback(634f, delegate
			{
				this.PlayControllerAudioOnLate();
			});
		}

		public void CastShieldPulse(string parameter)
		{
			this.GrantMask(1);
			this.SpawnEffectAt(0, 1, default(Vector2), true, SpawnLane.Left);
			this.PlayAudioFromItem(0);
			// DelayedCallbackAlt takes the same delay-and-delegate arguments as DelayedCallback;
			// each method uses one or the other for its delayed step.
			this.DelayedCallbackAlt(665f, delegate
			{
				this.PlayAudioOn();
			});
		}

		public void CastShieldBurst(string parameter)
		{
			this.GrantMask(1);
			this.SpawnEffectFromOthers(1, 0, default(Vector2), false, SpawnLane.Left);
			this.PlayAudioOneShot(0);
			this.DelayedCallback(112f, delegate
			{
				this.PlayAudioOn();
			});
		}

		public void CastHealWave(string parameter)
		{
			this.AddMaskOnItem(1);
			this.SpawnEffectAt(0, 1, default(Vector2), true, SpawnLane.Left);
			this.PlayAudioOnAsset(1);
			this.DelayedCallback(1330f, delegate
			{
				this.PlayControllerAudioOnAlt();
			});
		}

		/// <summary>
		/// Begine is the only public method whose delegate is written inline. It plays
		/// PlayAudioOneShot(0) at once and PlayAudioOneShot(1) after a delay of 10, the shortest in
		/// the file.
		/// </summary>
		public void Begine(string parameter)
		{
			this.GrantMask(0);
			this.SpawnEffectFromOthers(0, 0, default(Vector2), true, SpawnLane.Left);
			this.PlayAudioOneShot(0);
			this.DelayedCallback(10f, delegate
			{
				this.PlayAudioOneShot(1);
			});
		}

		public void CastHealPulse(string parameter)
		{
			this.GrantMask(1);
			this.SpawnEffectFromOthers(1, 0, default(Vector2), true, SpawnLane.Left);
			this.PlayAudioOnAsset(0);
			this.DelayedCallback(641f, delegate
			{
				this.PlayAudioOff();
			});
		}

		public void CastSlowWave(string parameter)
		{
			this.GrantMask(0);
			this.SpawnEffectFromController(0, 1, default(Vector2), true, SpawnLane.Right);
			this.PlayAudioFromItem(1);
			this.DelayedCallback(218f, delegate
			{
				this.PlayAudioOn();
			});
		}

		public void CastSlowPulse(string parameter)
		{
			this.GrantMask(1);
			this.SpawnEffectAt(0, 0, default(Vector2), true, SpawnLane.Right);
			this.PlayAudioFromController(1);
			this.DelayedCallbackAlt(1780f, delegate
			{
				this.PlayControllerAudioOnLate();
			});
		}

		public void CastDamageWave(string parameter)
		{
			this.AddMaskOnController(0);
			this.SpawnEffectFromOthers(1, 1, default(Vector2), true, SpawnLane.Right);
			this.PlayAudioOneShot(0);
			this.DelayedCallbackAlt(1378f, delegate
			{
				this.PlayItemAudioOn();
			});
		}

		/// <summary>
		/// The immediate sound here goes through PlayBgm(1) rather than another audio helper; the
		/// delayed step plays item audio index 0.
		/// </summary>
		public void SendEventAlt(string parameter)
		{
			this.AddMaskOnItem(0);
			this.SpawnEffectFromController(1, 1, default(Vector2), false, SpawnLane.Right);
			this.PlayBgm(1);
			this.DelayedCallback(612f, delegate
			{
				this.PlayItemAudioOff();
			});
		}

		public void CastShieldRelease(string parameter)
		{
			this.GrantMask(1);
			this.SpawnEffectFromOthers(1, 1, default(Vector2), true, SpawnLane.Left);
			this.PlayAudio(1);
			this.DelayedCallbackAlt(939f, delegate
			{
				this.PlayAudioOff();
			});
		}

		public void CastManaWave(string parameter)
		{
			this.AddMaskOnItem(0);
			this.SpawnEffect(1, 0, default(Vector2), false, SpawnLane.Right);
			this.PlayAudioFromController(0);
			this.DelayedCallback(753f, delegate
			{
				this.PlayItemAudioOn();
			});
		}

		public void CastStatWave(string parameter)
		{
			this.AddMaskOnController(0);
			this.SpawnEffectFromOthers(1, 1, default(Vector2), false, SpawnLane.Left);
			this.PlayAudioOneShot(1);
			this.DelayedCallbackAlt(571f, delegate
			{
				this.PlayControllerAudioOff();
			});
		}

		public void CastHealRelease(string parameter)
		{
			this.AddMaskOnItem(1);
			this.SpawnEffectFromOthers(1, 1, default(Vector2), false, SpawnLane.Right);
			this.PlayAudioOnAsset(1);
			this.DelayedCallbackAlt(1661f, delegate
			{
				this.PlayOneShotOn();
			});
		}

		/// <summary>
		/// Uses the longest delay in the file, 1992, before PlayAudioOff plays audio index 0.
		/// </summary>
		public void CastShieldRecall(string parameter)
		{
			this.AddMaskOnItem(0);
			this.SpawnEffectFromController(1, 0, default(Vector2), false, SpawnLane.Left);
			this.PlayAudio(0);
			this.DelayedCallbackAlt(1992f, delegate
			{
				this.PlayAudioOff();
			});
		}

		/// <summary>
		/// The helpers from here on are the delegate targets. Names ending in On, OnAlt or OnLate
		/// pass index 1, and those ending in Off pass index 0.
		/// </summary>
		private void PlayOneShotOn()
		{
			this.PlayAudioOneShot(1);
		}

		private void PlayItemAudioOn()
		{
			this.PlayAudioFromItem(1);
		}

		/// <summary>
		/// Makes the same call as PlayControllerAudioOnLate; both play controller audio index 1.
		/// </summary>
		private void PlayControllerAudioOnAlt()
		{
			this.PlayAudioFromController(1);
		}

		private void PlayAudioOn()
		{
			this.PlayAudio(1);
		}

		private void PlayControllerAudioOff()
		{
			this.PlayAudioFromController(0);
		}

		private void PlayAudioOff()
		{
			this.PlayAudio(0);
		}

		private void PlayControllerAudioOnLate()
		{
			this.PlayAudioFromController(1);
		}

		private void PlayItemAudioOff()
		{
			this.PlayAudioFromItem(0);
		}
	}
}
