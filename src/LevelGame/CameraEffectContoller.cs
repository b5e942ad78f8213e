using Telravo;
using UnityEngine;
namespace Defense.LevelGame
{
	// the level camera's effects: nothing is drawn here, so they are art only
	public class CameraEffectContoller : Singleton<CameraEffectContoller>
	{
		public void CreatJoyEffect()
		{
		}

		public void CreatJoltingEffect(float strength)
		{
		}

		public void CreatLightEffect(float fadeIn, float hold, float fadeOut, float intensity, Color color)
		{
		}
	}
}
