using System.Collections;
using Telravo;
using UnityEngine;
namespace Defense.LevelGame
{
	// the level camera's effects: a jolt shakes the camera, a light tints the level's light for a while
	public class CameraEffectContoller : Singleton<CameraEffectContoller>
	{
		public float JoltDuration = 0.5f;

		private Vector3 joltOffset;

		// a win: a warm light over the level
		public void CreatJoyEffect()
		{
			CreatLightEffect(0.25f, 0.5f, 0.75f, 1.5f, new Color(1f, 0.9f, 0.5f, 1f));
		}

		public void CreatJoltingEffect(float strength)
		{
			StopCoroutine("JoltRoutine");
			StartCoroutine("JoltRoutine", strength);
		}

		public void CreatLightEffect(float fadeIn, float hold, float fadeOut, float intensity, Color color)
		{
			Light light = Singleton<LevelController>.Instance2.LevelLight;
			if (light != null)
				StartCoroutine(LightRoutine(light, fadeIn, hold, fadeOut, color * intensity));
		}

		// the camera shakes by up to that strength, less and less, and settles back where it was
		private IEnumerator JoltRoutine(float strength)
		{
			for (float elapsed = 0f; elapsed < JoltDuration; elapsed += Time.deltaTime)
			{
				float reach = strength * (1f - elapsed / JoltDuration);
				MoveJolt(new Vector3(Random.Range(-reach, reach), Random.Range(-reach, reach), 0f));
				yield return null;
			}
			MoveJolt(Vector3.zero);
		}

		private void MoveJolt(Vector3 offset)
		{
			transform.position += offset - joltOffset;
			joltOffset = offset;
		}

		// the level's light turns to the colour, holds it, and turns back
		private IEnumerator LightRoutine(Light light, float fadeIn, float hold, float fadeOut, Color color)
		{
			Color baseColor = light.color;
			for (float elapsed = 0f; elapsed < fadeIn && light != null; elapsed += Time.deltaTime)
			{
				light.color = Color.Lerp(baseColor, color, elapsed / fadeIn);
				yield return null;
			}
			if (light == null)
				yield break;
			light.color = color;
			yield return new WaitForSeconds(hold);
			for (float elapsed = 0f; elapsed < fadeOut && light != null; elapsed += Time.deltaTime)
			{
				light.color = Color.Lerp(color, baseColor, elapsed / fadeOut);
				yield return null;
			}
			if (light != null)
				light.color = baseColor;
		}
	}
}
