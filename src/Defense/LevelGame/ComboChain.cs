/*
 * Builds a fixed cycle of combo steps from a count and a duration, then hands them out one at a
 * time in a repeating loop. ConfigureRandomSteps, or its Stage and Finish wrappers, must run first
 * to fill the steps array. Every Get*Combo method calls ReserveStep, which walks that array with
 * currentIndex and wraps back to the start. Each ComboStep carries a tier clamped to 0–3 and a
 * float share, exposed under several alias names.
 */
using Defense.LevelGame;
using System;
using UnityEngine;

namespace Defense.LevelGame
{
	public class ComboChain
	{
		internal float Duration;
		private ComboChain.ComboStep[] steps;
		private int currentIndex;

		internal void ConfigureRandomSteps(int count, float duration, bool log = false)
		{
			this.Duration = duration;
			// num is how many steps of this duration fit in a 10-second span, at least one; for
			// duration 2 it is 5.
			int num = Mathf.Max(1, Mathf.FloorToInt(10f / this.Duration));
			// On zero duration or count the method returns early and steps keeps its previous
			// value, so it may stay null and make ReserveStep throw.
			if (duration == 0f || count == 0)
			{
				return;
			}
			if (count >= num)
			{
				this.steps = new ComboChain.ComboStep[num];
				int num2 = 0;
				// Deals count tier increments round-robin over the num slots: count 12 with 5
				// slots gives tiers 3,3,2,2,2, and laps past tier 3 are lost to the clamp. Share
				// stays 0 in this branch.
				for (int i = 0; i < count; i++)
				{
					if (i >= num2 + this.steps.Length)
					{
						num2 += this.steps.Length;
					}
					// Indexing the array element mutates the struct in place rather than a copy.
					this.steps[i - num2].SetTier(this.steps[i - num2].Tier + 1);
				}
				System.Random random = new System.Random();
				// Shuffles the tiers by swapping each slot j with a random index below j.
				for (int j = this.steps.Length - 1; j >= 0; j--)
				{
					int num3 = random.Next(j);
					ComboChain.ComboStep step = this.steps[j];
					this.steps[j] = this.steps[num3];
					this.steps[num3] = step;
				}
			}
			else
			{
				this.steps = new ComboChain.ComboStep[count];
				// Spreads what is left of 10 seconds over the steps: duration 2 and count 3 give
				// (10 − 6) / 3 ≈ 1.33.
				float share = (10f - duration * (float)count) / (float)count;
				for (int k = 0; k < this.steps.Length; k++)
				{
					this.steps[k].SetTier(1);
					this.steps[k].Share = share;
				}
			}
		}

		internal float AttackInterval { get { return this.Duration; } }

		internal void ConfigureStageSteps(int count, float duration, bool log = false) { this.ConfigureRandomSteps(count, duration, log); }

		internal void ConfigureFinishSteps(int count, float duration, bool log = false) { this.ConfigureRandomSteps(count, duration, log); }

		internal ComboChain.ComboStep GetBowCombo() { return this.ReserveStep(); }

		internal ComboChain.ComboStep GetHandCombo() { return this.ReserveStep(); }

		internal ComboChain.ComboStep GetPunchCombo() { return this.ReserveStep(); }

		internal ComboChain.ComboStep GetRunCombo() { return this.ReserveStep(); }

		internal ComboChain.ComboStep GetShortCombo() { return this.ReserveStep(); }

		internal ComboChain.ComboStep GetStrikeCombo() { return this.ReserveStep(); }

		internal ComboChain.ComboStep ReserveStep()
		{
			if (this.steps == null)
			{
				throw new Exception("Был запрошен следующий комбо, хотя оно еще небыло скалькулированно");
			}
			// Resets an index left past the end when a later configure call made the array
			// shorter.
			if (this.currentIndex > this.steps.Length - 1)
			{
				this.currentIndex = 0;
			}
			// ComboStep is a struct, so the caller gets a copy, and changes to it leave the array
			// untouched.
			ComboChain.ComboStep result = this.steps[this.currentIndex];
			this.currentIndex++;
			if (this.currentIndex == this.steps.Length)
			{
				this.currentIndex = 0;
			}
			return result;
		}

		public override string ToString()
		{
			string text = "null";
			if (this.steps != null)
			{
				text = string.Empty;
				ComboChain.ComboStep[] comboSteps = this.steps;
				for (int i = 0; i < comboSteps.Length; i++)
				{
					ComboChain.ComboStep step = comboSteps[i];
					string str = text;
					int tier = step.Tier;
					float share = step.Share;
					text = str + tier + ":" + share + " | ";
				}
			}
			return "Combo. Duration: " + this.Duration + " combo: " + text;
		}

		internal struct ComboStep
		{
			private int xp;

			public float Share;

			public float Duration { get { return this.Share; } }

			public float Cooldown { get { return this.Share; } }

			public int BurstSize { get { return this.Tier; } }

			public int ShotCount { get { return this.Tier; } }

			public int GetBurst() { return this.Tier; }

			public int GetShotLevel() { return this.Tier; }

			public int GetShotTotal() { return this.Tier; }

			public int GetShots() { return this.Tier; }

			public int GetStep() { return this.Tier; }

			public void SetBurst(int value) { this.SetTier(value); }

			public void SetShotCount(int value) { this.SetTier(value); }

			public void SetShots(int value) { this.SetTier(value); }

			/// <summary>
			/// Every tier write goes through here, so tiers always stay within 0–3.
			/// </summary>
			public void SetTier(int value)
			{
				this.Tier = Mathf.Clamp(value, 0, 3);
			}

			public int Tier
			{
				get
				{
					return this.xp;
				}
				private set
				{
					this.xp = value;
				}
			}
		}
	}
}
