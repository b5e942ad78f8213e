/*
 * Begine shows a light effect tinted with the given colour, spawns effect 0 at the origin on the
 * left lane, then a shell at x 9 on the right lane.
 */
using UnityEngine;
using System;
using Defense.LevelGame;
namespace Defense.Actions{
	public class Runeword_growth_growth: Defense.LevelGame.Action , IActionScript {
		public void Begine(string guid) {
			CreateLightEffect(0.5f,0.2f,1.0f,1.0f,new Color32(0x98,0xFF,0x8B,0));
			SpawnEffectFromOthers(0,0,new Vector2(0.0f,0.0f),false,SpawnLane.Left);
			Vector2 _pos=new Vector2(9.0f,0.0f );
			SpawnShellAt(0,0,_pos,CollisionType.UnitCollision,false,SpawnLane.Right);
		}
		public Runeword_growth_growth() {
			
		}
	}
}
