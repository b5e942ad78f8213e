/*
 * Each handler ignores its args string and takes two values: a fixed damage constant, and a
 * splashPower equal to the active hero's Health times a per-handler factor. When more than its
 * gate in seconds of Time.time has passed since lastTimeDone, it hands both to one damage call and
 * restamps lastTimeDone. The name prefix picks the call: Beam uses ApplyDamageNode, Shockwave
 * ApplyDamageToPlayer, Nova ApplyDamage, Burst ApplyDamageAlt and Pulse ApplyDamageOnController,
 * while Begine and SendEventAlt also use ApplyDamage. The single shared stamp means any firing
 * restarts every handler's wait.
 */
using Defense.LevelGame;
using UnityEngine;
using Telravo;

namespace Defense.Actions {
	public class Weapon_1hax06_self: Action, IActionScript {
		/// <summary>
		/// Time.time of the last firing by any handler. Because it starts at 0, a handler gated at
		/// N seconds stays closed until Time.time exceeds N, for example BurstCooldown1985 for
		/// about 33 minutes.
		/// </summary>
		private float lastTimeDone = 0f;
		public void BeamCooldown294(string args) {
			var damage = 983f;
			// The Health lookup and multiply happen on every call, before the gate is checked, so
			// a closed gate still reads the level controller's active hero; with Health 100 this
			// gives 63100.
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 631f;
			// The comparison is strict: a call exactly 294 seconds after the last firing is
			// skipped, and skipped calls leave lastTimeDone alone.
			if (Time.time - lastTimeDone > 294f) {
			ApplyDamageNode(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void ShockwaveCooldown1561(string args) {
			var damage = 1914f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 1205f;
			if (Time.time - lastTimeDone > 1561f) {
			ApplyDamageToPlayer(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void ShockwaveCooldown943(string args) {
			var damage = 13f;
			// This pairs a small fixed damage with a large factor: Health 100 gives splashPower
			// 22400 alongside damage 13.
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 224f;
			if (Time.time - lastTimeDone > 943f) {
			ApplyDamageToPlayer(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void BeamCooldown925(string args) {
			var damage = 824f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 199f;
			if (Time.time - lastTimeDone > 925f) {
			ApplyDamageNode(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void ShockwaveCooldown1169(string args) {
			var damage = 1373f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 1461f;
			if (Time.time - lastTimeDone > 1169f) {
			ApplyDamageToPlayer(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void NovaCooldown1323(string args) {
			var damage = 392f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 1180f;
			if (Time.time - lastTimeDone > 1323f) {
			ApplyDamage(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void ShockwaveCooldown144(string args) {
			var damage = 114f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 1366f;
			if (Time.time - lastTimeDone > 144f) {
			ApplyDamageToPlayer(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void BurstCooldown95(string args) {
			var damage = 86f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 238f;
			if (Time.time - lastTimeDone > 95f) {
			ApplyDamageAlt(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void BurstCooldown116(string args) {
			var damage = 542f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 404f;
			if (Time.time - lastTimeDone > 116f) {
			ApplyDamageAlt(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		/// <summary>
		/// This is the only handler with zero damage and a sub-second gate. A hero at Health 200
		/// gives splashPower 10, passed to ApplyDamage at most once per 0.9 seconds, and any other
		/// firing delays it by just 0.9 seconds.
		/// </summary>
		public void Begine(string args) {
			var damage = 0f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 0.05f;
			if (Time.time - lastTimeDone > 0.9f) {
			ApplyDamage(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void BurstCooldown507(string args) {
			var damage = 195f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 1967f;
			if (Time.time - lastTimeDone > 507f) {
			ApplyDamageAlt(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		/// <summary>
		/// This shares its 1938-second gate with PulseCooldown1938, and both read the same stamp.
		/// The two therefore open at the same instant, and whichever is called first closes the
		/// other.
		/// </summary>
		public void ShockwaveCooldown1938(string args) {
			var damage = 1496f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 1426f;
			if (Time.time - lastTimeDone > 1938f) {
			ApplyDamageToPlayer(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void BurstCooldown533(string args) {
			var damage = 172f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 1033f;
			if (Time.time - lastTimeDone > 533f) {
			ApplyDamageAlt(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void ShockwaveCooldown1289(string args) {
			var damage = 1736f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 212f;
			if (Time.time - lastTimeDone > 1289f) {
			ApplyDamageToPlayer(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void PulseCooldown1664(string args) {
			var damage = 678f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 948f;
			if (Time.time - lastTimeDone > 1664f) {
			ApplyDamageOnController(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void BeamCooldown1449(string args) {
			var damage = 402f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 794f;
			if (Time.time - lastTimeDone > 1449f) {
			ApplyDamageNode(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void NovaCooldown105(string args) {
			var damage = 667f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 139f;
			if (Time.time - lastTimeDone > 105f) {
			ApplyDamage(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void BeamCooldown1397(string args) {
			var damage = 351f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 865f;
			if (Time.time - lastTimeDone > 1397f) {
			ApplyDamageNode(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void PulseCooldown1890(string args) {
			var damage = 1028f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 44f;
			if (Time.time - lastTimeDone > 1890f) {
			ApplyDamageOnController(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void PulseCooldown1938(string args) {
			var damage = 1459f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 159f;
			if (Time.time - lastTimeDone > 1938f) {
			ApplyDamageOnController(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void NovaCooldown1089(string args) {
			var damage = 1298f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 1528f;
			if (Time.time - lastTimeDone > 1089f) {
			ApplyDamage(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		/// <summary>
		/// Gated at 580 seconds; Health 50 gives splashPower 5700 with damage 1255.
		/// </summary>
		public void SendEventAlt(string args) {
			var damage = 1255f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 114f;
			if (Time.time - lastTimeDone > 580f) {
			ApplyDamage(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		/// <summary>
		/// This is the shortest gate apart from Begine, yet if Begine fires at least once every 70
		/// seconds, its restamps keep this gate from ever opening.
		/// </summary>
		public void PulseCooldown70(string args) {
			var damage = 158f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 1816f;
			if (Time.time - lastTimeDone > 70f) {
			ApplyDamageOnController(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void BurstCooldown1985(string args) {
			var damage = 307f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 1805f;
			if (Time.time - lastTimeDone > 1985f) {
			ApplyDamageAlt(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void ShockwaveCooldown1243(string args) {
			var damage = 934f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 1077f;
			if (Time.time - lastTimeDone > 1243f) {
			ApplyDamageToPlayer(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void BurstCooldown1174(string args) {
			var damage = 370f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 1360f;
			if (Time.time - lastTimeDone > 1174f) {
			ApplyDamageAlt(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		public void NovaCooldown1335(string args) {
			var damage = 1811f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 1025f;
			if (Time.time - lastTimeDone > 1335f) {
			ApplyDamage(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
		/// <summary>
		/// Health 10 gives splashPower 1520 with damage 1333, applied through
		/// ApplyDamageOnController at most once per 472 seconds.
		/// </summary>
		public void PulseCooldown472(string args) {
			var damage = 1333f;
			var splashPower = Singleton<LevelController>.Instance2.ActiveHero.Health * 152f;
			if (Time.time - lastTimeDone > 472f) {
			ApplyDamageOnController(damage, splashPower);
			lastTimeDone = Time.time;
			}
		}
	}
}
