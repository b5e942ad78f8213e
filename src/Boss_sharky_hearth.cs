/*
 * Spawns one shell per Begine call at a fixed point, drawing kinds 1, 2 and 3 from a shuffled
 * order and reshuffling after every three spawns.
 */
using UnityEngine;


namespace Defense.Actions
{
	public class Boss_sharky_hearth : Defense.LevelGame.Action , IActionScript
	{
		private bool isInitialized;
		private int Count;
		public void Begine(string argument)
		{
			if(!isInitialized)
			{
				for (int i = 0; i < monsters.Length; i++)
				{
					monsters[i] =  1 + i;
				}
				Shuffle_0(monsters);
				isInitialized = true;
			}
			
			Vector2 position = absFirstPointPosition;
			SpawnShellAt(monsters[Count],0,position,Defense.LevelGame.CollisionType.HeroCollision,false, Defense.LevelGame.SpawnLane.Right);
			Count++;
			// Resetting after index 2 keeps Count within the three-slot array.
			if(Count >2)
			{
				Shuffle_0(monsters);
				Count = 0;
			}
		}
		static void Shuffle_0(int[] deck)
		{
			for (int n = 0; n < deck.Length; n++)
			{
				int temp = deck[n];
				// The integer Range excludes its maximum, so r spans 0..2, and swapping keeps the
				// values 1..3 in the array.
				int r = Random.Range(0, deck.Length);
				deck[n] = deck[r];
				deck[r] = temp;
			}
		}
		private int[] monsters = new int[3];
		private Vector2 absFirstPointPosition = new Vector2(-2.4f, 6.2f); 
	}
}
