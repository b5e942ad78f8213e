/*
 * Holds a set of skill entry points that each run one fixed four-step sequence on the inherited
 * action helpers. Each one applies a mask by index, spawns an effect with two indices, a zero
 * Vector2 offset, a flag and a lane, starts a sound, and then schedules a second step. That second
 * step is always one of the private parameterless wrappers below, handed to DelayedCallback or
 * DelayedCallbackAlt with a float delay. Each wrapper forwards a single 0 or 1 index to one audio
 * method. No fields are declared, so the class keeps no state of its own between calls; any state
 * lives in the base Action.
 */
using System;
using UnityEngine;
using SpawnLane = Defense.LevelGame.SpawnLane;

namespace Defense.Actions
{
	/// <summary>
	/// Derives from Defense.LevelGame.Action for the mask, effect, audio and scheduling helpers,
	/// and implements IActionScript; every public method takes a string argument that none of them
	/// reads.
	/// </summary>
	public class Hero_skill_forceshield_04_ : Defense.LevelGame.Action, IActionScript
	{
		public void ChargeShieldOpening(string argument)
		{
			// The steps run in written order. For example, the asset sound index 1 started here is
			// requested again by PlayAssetSound1C after 579 through the Alt scheduler, so
			// PlayAudioOnAsset(1) runs twice per call.
			this.AddMaskOnController(1);
			// default(Vector2) is (0, 0), so the effect gets no extra offset; every spawn call in
			// this class passes it.
			this.SpawnEffectFromOthers(0, 0, default(Vector2), false, SpawnLane.Left);
			this.PlayAudioOnAsset(1);
			// The literal's unit is set by DelayedCallbackAlt, not here. Skills differ in which of
			// the two scheduling helpers they use, so swapping one for the other can change timing
			// in base-class code; keep each pairing as it stands.
			this.DelayedCallbackAlt(579f, new Action(this.PlayAssetSound1C));
		}

		/// <summary>
		/// Wrappers with identical bodies but different letter suffixes (0A to 0E here) let each
		/// skill schedule its own method. Editing one affects only the skills that name it;
		/// PlayAssetSound0A, for instance, is scheduled only by ChargeShieldVeil.
		/// </summary>
		private void PlayAssetSound0A()
		{
			this.PlayAudioOnAsset(0);
		}

		private void PlayBgm1A()
		{
			this.PlayBgm(1);
		}

		public void ChargeShieldFlare(string argument)
		{
			this.AddMaskOnItem(0);
			this.SpawnEffectAt(0, 0, default(Vector2), true, SpawnLane.Right);
			this.PlayAudioOneShot(0);
			// A delay of 3 is the smallest literal in the class. Begine's 15 is the next smallest.
			this.DelayedCallback(3f, new Action(this.PlaySound1D));
		}

		private void PlayBgm1B()
		{
			this.PlayBgm(1);
		}

		private void PlayItemSound1A()
		{
			this.PlayAudioFromItem(1);
		}

		private void PlayOneShot1A()
		{
			this.PlayAudioOneShot(1);
		}

		private void PlayControllerSound0A()
		{
			this.PlayAudioFromController(0);
		}

		private void PlayBgm0A()
		{
			this.PlayBgm(0);
		}

		public void ChargeShieldPulse(string argument)
		{
			// GrantMask, AddMaskOnController and AddMaskOnItem are the three calls used as a first
			// step. Pulse uses GrantMask(0) and later plays item sound 0 after 1089.
			this.GrantMask(0);
			this.SpawnEffectFromController(1, 0, default(Vector2), true, SpawnLane.Right);
			this.PlayAudio(1);
			this.DelayedCallbackAlt(1089f, new Action(this.PlayItemSound0A));
		}

		public void ChargeShieldSurge(string argument)
		{
			this.AddMaskOnController(1);
			this.SpawnEffectOnController(1, 1, default(Vector2), false, SpawnLane.Left);
			this.PlayAudioOnAsset(0);
			// Uses plain DelayedCallback, while ChargeShieldRoof passes the same 1709 to
			// DelayedCallbackAlt. Equal numbers across the two helpers need not mean equal timing.
			this.DelayedCallback(1709f, new Action(this.PlayAssetSound1A));
		}

		public void ChargeShieldBarrier(string argument)
		{
			this.GrantMask(1);
			this.SpawnEffectAt(1, 1, default(Vector2), false, SpawnLane.Left);
			this.PlayAudioOnAsset(1);
			this.DelayedCallbackAlt(1940f, new Action(this.PlayAssetSound0C));
		}

		public void ChargeShieldRelay(string argument)
		{
			this.GrantMask(1);
			this.SpawnEffectOnController(1, 0, default(Vector2), true, SpawnLane.Right);
			this.PlayAudioOnAsset(1);
			this.DelayedCallbackAlt(930f, new Action(this.PlayAssetSound1D));
		}

		private void PlayOneShot1B()
		{
			this.PlayAudioOneShot(1);
		}

		private void PlayAssetSound0B()
		{
			this.PlayAudioOnAsset(0);
		}

		public void ChargeShieldVent(string argument)
		{
			this.GrantMask(0);
			this.SpawnEffectFromOthers(0, 0, default(Vector2), true, SpawnLane.Left);
			this.PlayAudioOnAsset(0);
			this.DelayedCallback(646f, new Action(this.PlaySound1B));
		}

		private void PlaySound1A()
		{
			this.PlayAudio(1);
		}

		public void ChargeShieldGuard(string argument)
		{
			this.AddMaskOnController(1);
			this.SpawnEffectAt(0, 1, default(Vector2), false, SpawnLane.Right);
			// Starts background music index 0 as its third step instead of a sound effect, then
			// plays item sound 0 through PlayItemSound0D after 1432.
			this.PlayBgm(0);
			this.DelayedCallbackAlt(1432f, new Action(this.PlayItemSound0D));
		}

		private void PlayAssetSound1A()
		{
			this.PlayAudioOnAsset(1);
		}

		public void ChargeShieldAnchor(string argument)
		{
			this.AddMaskOnItem(0);
			this.SpawnEffectFromController(1, 1, default(Vector2), false, SpawnLane.Left);
			this.PlayBgm(1);
			this.DelayedCallbackAlt(594f, new Action(this.PlayItemSound1A));
		}

		public void ChargeShieldWard(string argument)
		{
			this.AddMaskOnItem(1);
			this.SpawnEffectNode(1, 1, default(Vector2), true, SpawnLane.Left);
			this.PlayAudioFromController(0);
			this.DelayedCallback(74f, new Action(this.PlayAssetSound1B));
		}

		public void ChargeShieldDome(string argument)
		{
			this.GrantMask(0);
			this.SpawnEffectNode(1, 0, default(Vector2), true, SpawnLane.Right);
			this.PlayAudioOneShot(0);
			// Ends by calling PlayBgm(1) through PlayBgm1A after 1199, so this skill's second step
			// is background music rather than another effect sound.
			this.DelayedCallbackAlt(1199f, new Action(this.PlayBgm1A));
		}

		private void PlayOneShot1C()
		{
			this.PlayAudioOneShot(1);
		}

		public void ChargeShieldSpire(string argument)
		{
			this.GrantMask(1);
			// Uses the plain SpawnEffect variant. The others in this class are SpawnEffectAt,
			// SpawnEffectNode, SpawnEffectFromController, SpawnEffectOnController and
			// SpawnEffectFromOthers, all taking the same five arguments.
			this.SpawnEffect(1, 1, default(Vector2), true, SpawnLane.Right);
			this.PlayAudioFromController(0);
			this.DelayedCallback(1197f, new Action(this.PlayAssetSound0B));
		}

		private void PlayControllerSound1A()
		{
			this.PlayAudioFromController(1);
		}

		private void PlaySound1B()
		{
			this.PlayAudio(1);
		}

		private void PlayAssetSound0C()
		{
			this.PlayAudioOnAsset(0);
		}

		private void PlayItemSound0B()
		{
			this.PlayAudioFromItem(0);
		}

		public void ChargeShieldRing(string argument)
		{
			this.AddMaskOnController(1);
			this.SpawnEffectFromController(1, 1, default(Vector2), true, SpawnLane.Right);
			this.PlayAudio(0);
			this.DelayedCallbackAlt(1593f, new Action(this.PlayBgm1B));
		}

		private void PlayItemSound1B()
		{
			this.PlayAudioFromItem(1);
		}

		public void ChargeShieldCore(string argument)
		{
			this.AddMaskOnController(0);
			this.SpawnEffectOnController(0, 1, default(Vector2), false, SpawnLane.Right);
			this.PlayAudioFromItem(0);
			this.DelayedCallbackAlt(1475f, new Action(this.PlayAssetSound1E));
		}

		private void PlaySound1C()
		{
			this.PlayAudio(1);
		}

		public void ChargeShieldBulwark(string argument)
		{
			this.AddMaskOnController(1);
			this.SpawnEffect(0, 1, default(Vector2), false, SpawnLane.Right);
			this.PlayAudioFromController(1);
			// Shares PlayAssetSound0C with ChargeShieldBarrier. Here it is reached through
			// DelayedCallback after 1898 instead of DelayedCallbackAlt after 1940.
			this.DelayedCallback(1898f, new Action(this.PlayAssetSound0C));
		}

		private void PlaySound1D()
		{
			this.PlayAudio(1);
		}

		public void ChargeShieldAegis(string argument)
		{
			this.GrantMask(0);
			this.SpawnEffectNode(0, 1, default(Vector2), true, SpawnLane.Right);
			this.PlayAudioOneShot(1);
			this.DelayedCallbackAlt(1275f, new Action(this.PlayAssetSound0E));
		}

		private void PlayOneShot1D()
		{
			this.PlayAudioOneShot(1);
		}

		public void ChargeShieldBastion(string argument)
		{
			this.GrantMask(1);
			this.SpawnEffectOnController(1, 1, default(Vector2), true, SpawnLane.Right);
			this.PlayAudio(1);
			// Plays sound 1 now and again through PlaySound1A after 123, so PlayAudio(1) runs
			// twice per call. PlaySound1A is also scheduled by ChargeShieldGlow and
			// ChargeShieldFort.
			this.DelayedCallbackAlt(123f, new Action(this.PlaySound1A));
		}

		private void PlayItemSound0C()
		{
			this.PlayAudioFromItem(0);
		}

		public void ChargeShieldBrace(string argument)
		{
			this.AddMaskOnItem(1);
			this.SpawnEffectFromOthers(1, 0, default(Vector2), true, SpawnLane.Right);
			this.PlayBgm(1);
			this.DelayedCallbackAlt(1394f, new Action(this.PlayItemSound1B));
		}

		private void PlayAssetSound1B()
		{
			this.PlayAudioOnAsset(1);
		}

		public void ChargeShieldHalo(string argument)
		{
			this.AddMaskOnItem(1);
			this.SpawnEffectFromController(0, 0, default(Vector2), false, SpawnLane.Right);
			this.PlayAudioOnAsset(0);
			this.DelayedCallbackAlt(1384f, new Action(this.PlayItemSound0C));
		}

		private void PlayItemSound0A()
		{
			this.PlayAudioFromItem(0);
		}

		private void PlayBgm1C()
		{
			this.PlayBgm(1);
		}

		public void ChargeShieldWall(string argument)
		{
			this.GrantMask(0);
			this.SpawnEffectOnController(1, 0, default(Vector2), false, SpawnLane.Right);
			this.PlayBgm(0);
			// Starts background music 0 now, then PlayBgm1C calls PlayBgm(1) after 582.
			// ChargeShieldTurret reuses the same wrapper with DelayedCallback after 663.
			this.DelayedCallbackAlt(582f, new Action(this.PlayBgm1C));
		}

		public void ChargeShieldGlow(string argument)
		{
			this.AddMaskOnItem(0);
			this.SpawnEffect(1, 0, default(Vector2), false, SpawnLane.Right);
			this.PlayBgm(1);
			this.DelayedCallbackAlt(450f, new Action(this.PlaySound1A));
		}

		private void PlayAssetSound1C()
		{
			this.PlayAudioOnAsset(1);
		}

		public void ChargeShieldCrest(string argument)
		{
			this.AddMaskOnController(1);
			this.SpawnEffectFromOthers(0, 0, default(Vector2), false, SpawnLane.Left);
			this.PlayAudioFromItem(0);
			// The follow-up here is PlayBgm0A after 82, the only wrapper that requests background
			// music index 0.
			this.DelayedCallbackAlt(82f, new Action(this.PlayBgm0A));
		}

		public void ChargeShieldMantle(string argument)
		{
			this.AddMaskOnController(0);
			this.SpawnEffectOnController(1, 0, default(Vector2), false, SpawnLane.Right);
			this.PlayAudio(0);
			this.DelayedCallbackAlt(1352f, new Action(this.PlayOneShot1C));
		}

		private void PlayAssetSound1D()
		{
			this.PlayAudioOnAsset(1);
		}

		public void ChargeShieldVeil(string argument)
		{
			this.GrantMask(1);
			this.SpawnEffectFromOthers(0, 0, default(Vector2), true, SpawnLane.Right);
			this.PlayAudioFromController(1);
			this.DelayedCallback(337f, new Action(this.PlayAssetSound0A));
		}

		private void PlayAssetSound0D()
		{
			this.PlayAudioOnAsset(0);
		}

		public void ChargeShieldSheath(string argument)
		{
			this.GrantMask(1);
			this.SpawnEffectAt(0, 0, default(Vector2), true, SpawnLane.Left);
			this.PlayAudio(1);
			// The follow-up is PlayOneShot1A after 55, the same wrapper ChargeShieldPalisade
			// schedules after 606.
			this.DelayedCallback(55f, new Action(this.PlayOneShot1A));
		}

		private void PlayAssetSound0E()
		{
			this.PlayAudioOnAsset(0);
		}

		public void ChargeShieldAura(string argument)
		{
			this.AddMaskOnItem(0);
			this.SpawnEffectAt(0, 0, default(Vector2), true, SpawnLane.Left);
			this.PlayBgm(1);
			this.DelayedCallbackAlt(1812f, new Action(this.PlayAssetSound0D));
		}

		public void ChargeShieldCloak(string argument)
		{
			this.AddMaskOnItem(0);
			this.SpawnEffectOnController(0, 0, default(Vector2), false, SpawnLane.Right);
			this.PlayAudioOnAsset(1);
			this.DelayedCallbackAlt(258f, new Action(this.PlayOneShot1B));
		}

		public void ChargeShieldGarrison(string argument)
		{
			this.AddMaskOnItem(0);
			this.SpawnEffect(0, 1, default(Vector2), true, SpawnLane.Left);
			this.PlayAudioFromItem(0);
			this.DelayedCallbackAlt(643f, new Action(this.PlayControllerSound1A));
		}

		private void PlayAssetSound1E()
		{
			this.PlayAudioOnAsset(1);
		}

		public void ChargeShieldPylon(string argument)
		{
			this.AddMaskOnController(1);
			this.SpawnEffectOnController(0, 1, default(Vector2), true, SpawnLane.Right);
			this.PlayAudioFromController(0);
			this.DelayedCallback(176f, new Action(this.PlaySound1B));
		}

		public void ChargeShieldTalon(string argument)
		{
			this.AddMaskOnController(1);
			this.SpawnEffect(1, 0, default(Vector2), false, SpawnLane.Left);
			this.PlayAudioOnAsset(1);
			this.DelayedCallbackAlt(282f, new Action(this.PlayItemSound0B));
		}

		public void ChargeShieldRampart(string argument)
		{
			this.AddMaskOnItem(1);
			this.SpawnEffectAt(1, 1, default(Vector2), false, SpawnLane.Right);
			this.PlayBgm(1);
			this.DelayedCallbackAlt(154f, new Action(this.PlayAssetSound0D));
		}

		public void ChargeShieldCitadel(string argument)
		{
			this.AddMaskOnController(1);
			this.SpawnEffectNode(1, 1, default(Vector2), true, SpawnLane.Right);
			this.PlayBgm(0);
			this.DelayedCallback(1172f, new Action(this.PlaySound1D));
		}

		public void ChargeShieldKeep(string argument)
		{
			this.GrantMask(0);
			this.SpawnEffectFromOthers(1, 1, default(Vector2), false, SpawnLane.Right);
			this.PlayBgm(0);
			this.DelayedCallback(509f, new Action(this.PlayAssetSound0E));
		}

		private void PlayItemSound0D()
		{
			this.PlayAudioFromItem(0);
		}

		public void ChargeShieldFort(string argument)
		{
			this.GrantMask(1);
			this.SpawnEffect(1, 0, default(Vector2), true, SpawnLane.Left);
			this.PlayAudioFromController(1);
			this.DelayedCallback(62f, new Action(this.PlaySound1A));
		}

		public void ChargeShieldMoat(string argument)
		{
			this.AddMaskOnController(1);
			this.SpawnEffectFromController(1, 1, default(Vector2), false, SpawnLane.Left);
			this.PlayAudioOneShot(1);
			this.DelayedCallback(1098f, new Action(this.PlaySound1C));
		}

		public void Begine(string argument)
		{
			this.GrantMask(0);
			// The first two steps match ChargeShieldVent exactly. This method differs only in
			// using PlayAudioOneShot(0) and in scheduling PlayOneShot1C after 15, a wrapper
			// ChargeShieldMantle also uses.
			this.SpawnEffectFromOthers(0, 0, default(Vector2), true, SpawnLane.Left);
			this.PlayAudioOneShot(0);
			this.DelayedCallback(15f, new Action(this.PlayOneShot1C));
		}

		public void ChargeShieldTurret(string argument)
		{
			this.AddMaskOnController(0);
			this.SpawnEffect(0, 1, default(Vector2), false, SpawnLane.Right);
			this.PlayAudio(0);
			this.DelayedCallback(663f, new Action(this.PlayBgm1C));
		}

		/// <summary>
		/// Does nothing beyond the implicit base constructor call; there are no fields to
		/// initialise.
		/// </summary>
		public Hero_skill_forceshield_04_()
		{
		}

		public void ChargeShieldSentry(string argument)
		{
			this.AddMaskOnItem(0);
			this.SpawnEffectFromController(0, 1, default(Vector2), false, SpawnLane.Left);
			this.PlayAudioOnAsset(0);
			// PlayOneShot1D is scheduled only from this method.
			this.DelayedCallbackAlt(1595f, new Action(this.PlayOneShot1D));
		}

		public void ChargeShieldBarrack(string argument)
		{
			this.AddMaskOnController(0);
			this.SpawnEffect(0, 1, default(Vector2), false, SpawnLane.Right);
			this.PlayAudio(0);
			this.DelayedCallback(144f, new Action(this.PlayAssetSound1D));
		}

		public void ChargeShieldFence(string argument)
		{
			this.AddMaskOnController(0);
			this.SpawnEffectAt(1, 1, default(Vector2), false, SpawnLane.Left);
			this.PlayAudioFromController(0);
			// Both the immediate and the delayed sound come from PlayAudioFromController(0); the
			// delayed one runs through PlayControllerSound0A after 1740.
			this.DelayedCallback(1740f, new Action(this.PlayControllerSound0A));
		}

		public void ChargeShieldPalisade(string argument)
		{
			this.GrantMask(0);
			this.SpawnEffectAt(0, 1, default(Vector2), true, SpawnLane.Right);
			this.PlayAudioFromController(1);
			this.DelayedCallback(606f, new Action(this.PlayOneShot1A));
		}

		public void ChargeShieldRoof(string argument)
		{
			this.AddMaskOnController(0);
			this.SpawnEffectNode(1, 1, default(Vector2), true, SpawnLane.Right);
			this.PlayAudio(0);
			// Shares PlayItemSound0B with ChargeShieldTalon, which schedules it after 282.
			this.DelayedCallbackAlt(1709f, new Action(this.PlayItemSound0B));
		}
	}
}
