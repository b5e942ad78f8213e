/*
 * At Start, wires the claim button to open the event GUI, shows the locked or unlocked panel by
 * whether the profile's wave is won, and animates only while locked.
 */
using UnityEngine;
using Defense.LevelUp;
using Telravo;
using UnityEngine.UI;
namespace Defense.GUI
{
	public class EventNode : MonoBehaviour
	{
		public Button ClaimButton;
		public GameObject LockedPanel;
		public GameObject UnlockedPanel;
		public Animator RewardAnimator;

		/// <summary>
		/// Static, so it fires once per node's Start.
		/// </summary>
		public static NoArgEvent OnStateChanged=new NoArgEvent() ;

		private void Start()
		{
			ClaimButton.onClick.AddListener(OnClaimClicked);
			var reward = Singleton<LevelUpManager>.Instance2.Profile;
			LockedPanel.SetActive(!reward.IsWaveWon());
			UnlockedPanel.SetActive(reward.IsWaveWon());
			if (!reward.IsWaveWon())
				RewardAnimator.SetTrigger("Play");
			OnStateChanged.Invoke();
		}

		private void OnClaimClicked()
		{
			GuiMessenger.ShowEventGUI();
		}
	}
}
