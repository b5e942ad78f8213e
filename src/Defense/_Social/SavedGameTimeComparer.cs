/*
 * Orders saved-game metadata by total time played, ascending, so sorting with it puts the
 * least-played save first and the most-played last.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Defense._Social{ 
	public class SavedGameTimeComparer : IComparer<GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata>{

		public int Compare (GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata first, GooglePlayGames.BasicApi.SavedGame.ISavedGameMetadata second) {
			if (first.TotalTimePlayed > second.TotalTimePlayed)
				return 1;

			if (first.TotalTimePlayed < second.TotalTimePlayed)
				return -1;

			// Equal play times return zero, so this comparer alone does not fix their relative
			// order.
			return 0;
		}
	}
}
