/*
 * Each death-named handler immediately calls one of five base spawn helpers with index 0 or 1.
 * Nothing is scheduled and the class holds no fields.
 */
using System;
using Defense.LevelGame;
using UnityEngine;

namespace Defense.Actions
{
	public class TriggerWarDeath : Defense.LevelGame.Action, IActionScript
	{
		public void OnGateDeath(string parameter)
		{
			SpawnEmptyFromSkill(0);
		}

		public void OnRoofDeath(string parameter)
		{
			SpawnEmptyEffect(0);
		}

		public void OnCourtyardDeath(string parameter)
		{
			SpawnEmptyFromSkill(1);
		}

		public void OnArcherDeath(string parameter)
		{
			// OnPikemanDeath and OnFlankDeath make this identical call, so changing the index here
			// leaves them unchanged.
			SpawnEmptyFromItem(0);
		}

		public void OnPikemanDeath(string parameter)
		{
			SpawnEmptyFromItem(0);
		}

		public void OnKnightDeath(string parameter)
		{
			SpawnEmptyFromController(1);
		}

		public void OnRamDeath(string parameter)
		{
			SpawnEmptyFromSkill(1);
		}

		public void OnSiegeDeath(string parameter)
		{
			SpawnEmptyFromController(0);
		}

		public void SendEventAlt(string parameter)
		{
			SpawnEmptyFromController(1);
		}

		public void OnBallistaDeath(string parameter)
		{
			SpawnEmptyFromController(0);
		}

		public void OnTowerDeath(string parameter)
		{
			SpawnEmptyFromSkill(1);
		}

		public void Begine(string parameter)
		{
			// Begine acts at once here, whereas Begine in Level_02_start defers its work by 7.4
			// through DelayedCallback.
			SpawnEmptyFromController(0);
		}

		public void OnSallyDeath(string parameter)
		{
			SpawnEmpty(0);
		}

		public void OnMoatDeath(string parameter)
		{
			SpawnEmptyEffect(1);
		}

		public void OnDitchDeath(string parameter)
		{
			SpawnEmpty(1);
		}

		public void OnFlankDeath(string parameter)
		{
			SpawnEmptyFromItem(0);
		}

		public void OnEscortDeath(string parameter)
		{
			SpawnEmptyEffect(0);
		}

		public void OnHeraldDeath(string parameter)
		{
			SpawnEmptyEffect(1);
		}
	}
}
