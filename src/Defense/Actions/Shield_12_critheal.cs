/*
 * Every handler here ignores its args string, reads one float through a base-class getter at index
 * 0 or 1, multiplies it by a fixed constant, and then checks a gate. If more than the gate's
 * number of seconds of Time.time has passed since lastTimeDone, it passes the active hero's Health
 * times that product to Heal or HealController and restamps lastTimeDone. The handlers differ only
 * in getter, index, multiplier, gate and target call. Because one stamp is shared, any firing
 * restarts the wait for all handlers. Gates run from 0.9 seconds for Begine to 1915 seconds.
 */
using Defense.LevelGame;
using UnityEngine;
using Telravo;

namespace Defense.Actions {
	public class Shield_12_critheal: Action, IActionScript {
		/// <summary>
		/// Time.time of the most recent firing by any handler. Because it starts at 0, a handler
		/// gated at N seconds cannot fire until Time.time exceeds N, so the 1915-second handler
		/// stays closed for roughly the first 32 minutes.
		/// </summary>
		private float lastTimeDone = 0f;
		public void HealPulseCooldown1794(string args) {
			// The getter runs and amount is computed on every call, even while the gate is closed;
			// only the Heal or HealController call and the restamp are skipped.
			float param = GetFloatCollection(0);
			var amount = param*42;
			// The comparison is strict, so a call exactly 1794 seconds after the last firing is
			// skipped. Skipped calls do not touch lastTimeDone, so retrying does not push the next
			// opening back.
			if (Time.time - lastTimeDone > 1794f) {
			// Health is read at firing time through the level controller's active hero, so the
			// value passed follows the hero's current Health.
			HealController(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			// Restamping here closes every handler, not just this one: if this fires at t=2000,
			// PulseCooldown320 stays closed until after t=2320 even if it never fired itself.
			lastTimeDone = Time.time;
			}
		}
		public void PulseCooldown320(string args) {
			float param = GetFloatValue(1);
			var amount = param*893;
			if (Time.time - lastTimeDone > 320f) {
			Heal(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void HealPulseCooldown128(string args) {
			float param = GetFloatValue(1);
			var amount = param*1537;
			if (Time.time - lastTimeDone > 128f) {
			HealController(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void PulseCooldown1424(string args) {
			float param = GetFloatValue(1);
			var amount = param*495;
			if (Time.time - lastTimeDone > 1424f) {
			Heal(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void PulseCooldown1717(string args) {
			float param = GetFloatValue(0);
			var amount = param*1253;
			if (Time.time - lastTimeDone > 1717f) {
			Heal(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void PulseCooldown756(string args) {
			float param = GetFloatFromAsset(0);
			var amount = param*1977;
			if (Time.time - lastTimeDone > 756f) {
			Heal(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void HealPulseCooldown1270(string args) {
			float param = GetFloatFromStatic(1);
			var amount = param*1192;
			if (Time.time - lastTimeDone > 1270f) {
			HealController(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		/// <summary>
		/// This is the shortest gate among the Heal handlers apart from Begine and SendEventAlt;
		/// GetFloatFromStatic(1) of 0.01 gives amount 11.48.
		/// </summary>
		public void PulseCooldown89(string args) {
			float param = GetFloatFromStatic(1);
			var amount = param*1148;
			if (Time.time - lastTimeDone > 89f) {
			Heal(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void PulseCooldown823(string args) {
			float param = GetFloatValue(1);
			var amount = param*510;
			if (Time.time - lastTimeDone > 823f) {
			Heal(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void HealPulseCooldown712(string args) {
			float param = GetFloatFromAsset(0);
			var amount = param*595;
			if (Time.time - lastTimeDone > 712f) {
			HealController(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void PulseCooldown1731(string args) {
			float param = GetFloatFromAsset(0);
			var amount = param*1830;
			if (Time.time - lastTimeDone > 1731f) {
			Heal(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void PulseCooldown1242(string args) {
			float param = GetFloatFromStatic(0);
			var amount = param*1379;
			if (Time.time - lastTimeDone > 1242f) {
			Heal(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void HealPulseCooldown1194(string args) {
			float param = GetFloatFromStatic(0);
			var amount = param*308;
			if (Time.time - lastTimeDone > 1194f) {
			HealController(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		/// <summary>
		/// The gate here is 27 seconds. With GetFloat(0) returning 0.001, amount is 1.203, so a
		/// Health of 300 sends 360.9 to Heal.
		/// </summary>
		public void SendEventAlt(string args) {
			float param = GetFloat(0);
			var amount = param*1203;
			if (Time.time - lastTimeDone > 27f) {
			Heal(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		/// <summary>
		/// With GetFloatValue(0) returning 5, amount is 0.05, so a hero at Health 200 passes 10 to
		/// Heal. It can repeat every 0.9 seconds, and a firing by any other handler delays it by
		/// only that same 0.9 seconds.
		/// </summary>
		public void Begine(string args) {
			float param = GetFloatValue(0);
			var amount = param*0.01f;
			if (Time.time - lastTimeDone > 0.9f) {
			Heal(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void PulseCooldown1547(string args) {
			float param = GetFloatFallback(1);
			var amount = param*595;
			if (Time.time - lastTimeDone > 1547f) {
			Heal(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void PulseCooldown1248(string args) {
			float param = GetFloatFallback(1);
			var amount = param*1168;
			if (Time.time - lastTimeDone > 1248f) {
			Heal(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void HealPulseCooldown1014(string args) {
			float param = GetFloatFromAsset(1);
			var amount = param*180;
			if (Time.time - lastTimeDone > 1014f) {
			HealController(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void HealPulseCooldown1083(string args) {
			float param = GetFloatFromAsset(0);
			var amount = param*877;
			if (Time.time - lastTimeDone > 1083f) {
			HealController(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void PulseCooldown1021(string args) {
			float param = GetFloatFromAsset(0);
			var amount = param*1597;
			if (Time.time - lastTimeDone > 1021f) {
			Heal(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void PulseCooldown391(string args) {
			float param = GetFloatCollection(1);
			var amount = param*1707;
			if (Time.time - lastTimeDone > 391f) {
			Heal(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void PulseCooldown1215(string args) {
			float param = GetFloatValue(1);
			var amount = param*218;
			if (Time.time - lastTimeDone > 1215f) {
			Heal(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void HealPulseCooldown1504(string args) {
			float param = GetFloatFromAsset(1);
			var amount = param*62;
			if (Time.time - lastTimeDone > 1504f) {
			HealController(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void HealPulseCooldown642(string args) {
			float param = GetFloatValue(1);
			var amount = param*265;
			if (Time.time - lastTimeDone > 642f) {
			HealController(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void PulseCooldown1915(string args) {
			float param = GetFloat(0);
			var amount = param*1643;
			// Every firing anywhere in the class restamps lastTimeDone, so this gate opens only
			// after 1915 seconds with no firing at all; if Begine fires at least that often, this
			// handler never passes.
			if (Time.time - lastTimeDone > 1915f) {
			Heal(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void HealPulseCooldown1705(string args) {
			float param = GetFloatFallback(0);
			var amount = param*671;
			if (Time.time - lastTimeDone > 1705f) {
			HealController(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		public void HealPulseCooldown463(string args) {
			float param = GetFloatFallback(0);
			var amount = param*1912;
			if (Time.time - lastTimeDone > 463f) {
			HealController(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
		/// <summary>
		/// This is the shortest HealController gate, 59 seconds; GetFloatValue(0) of 0.002 gives
		/// amount 0.962, so Health 500 sends 481.
		/// </summary>
		public void HealPulseCooldown59(string args) {
			float param = GetFloatValue(0);
			var amount = param*481;
			if (Time.time - lastTimeDone > 59f) {
			HealController(Singleton<LevelController>.Instance2.ActiveHero.Health*amount);
			lastTimeDone = Time.time;
			}
		}
	}
}
