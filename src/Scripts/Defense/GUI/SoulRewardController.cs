/*
 * Shows the level reward once at Start: base reward, kill multiplier and their product, all read
 * from LevelController.
 */
using UnityEngine;
using Defense.LevelGame;
using Telravo;
using UnityEngine.UI;

namespace Defense.GUI
{
	public	class	SoulRewardController	:	MonoBehaviour
	{
		public	Text	CountText;
		public	Text	DetailText;
		public	Text	ProductText;

		public	SoulRewardController	()
		{
		}

		public	void	Start()
		{
			int	gold	=	Singleton<LevelController>.Instance2.BaseReward;
			int	souls	=	Singleton<LevelController>.Instance2.KillMultiplier;
			CountText.text	=	gold.ToString();
			// Only CountText is required.
			if(DetailText	!=	null)
			{
				DetailText.text	=	"х"	+	souls.ToString();
			}
			if(ProductText	!=	null)
			{
				// For example, a base of 50 and a multiplier of 3 shows 150.
				ProductText.text	=	(gold	*	souls).ToString();
			}
		}
	}
}
