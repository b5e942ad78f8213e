/*
 * Fills one replay entry's labels and avatar from a replay dictionary, and plays that replay when
 * its button is clicked. SetAsset stores the dictionary, and PlayReplay later hands it to
 * Everyplay.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace Defense._Everyplay
{
  public class EveryplayReplayContainerGUI : MonoBehaviour
	{
		public Text UsernameLabel;

		public Text PlayerLabel;

		public Text TitleLabel;

		public Text SubtitleLabel;

		public Button ActionButton;

		public Telravo.WWWImage AvatarImage;

		private Dictionary<string, object> replay;

		public void SetAsset(Dictionary<string, object> replay)
		{
			this.replay = replay;
			// A null replay destroys the whole entry rather than showing an empty row. The field
			// is already null at this point, so PlayReplay then does nothing.
			if (replay == null)
			{
				Object.Destroy(base.gameObject);
				return;
			}
			if (replay.ContainsKey("user"))
			{
				Dictionary<string, object> dictionary = replay["user"] as Dictionary<string, object>;
				if (dictionary.ContainsKey("username"))
				{
					UsernameLabel.text = dictionary["username"].ToString();
				}
				if (dictionary.ContainsKey("avatar_url"))
				{
					string avatarUrl = dictionary["avatar_url"].ToString();
					AvatarImage.RequestLoad30(avatarUrl);
				}
				// The player name is read only when a "user" entry also exists, because this check
				// sits inside that block.
				if (replay.ContainsKey("metadata"))
				{
					Dictionary<string, object> dictionary2 = replay["metadata"] as Dictionary<string, object>;
					if (dictionary2.ContainsKey("player"))
					{
						PlayerLabel.text = dictionary2["player"].ToString();
					}
				}
			}
		}

		private void Start()
		{
			ActionButton.onClick.AddListener(PlayReplay);
		}

		private void PlayReplay()
		{
			if (replay != null)
			{
				Everyplay.PlayVideoWithDictionary(replay);
			}
		}
	}
}
