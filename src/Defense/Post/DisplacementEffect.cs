/*
 * Renders TargetCamera into a quarter-size texture and feeds it to the shader as _DisplacementTex;
 * each frame, this camera's image is blitted through that material, or copied unchanged while time
 * is paused or hardware support is missing.
 */
using UnityEngine;


namespace Defense.Post
{
    [ExecuteInEditMode]
    [RequireComponent (typeof(Camera))]
    public class DisplacementEffect : MonoBehaviour
    {
        public Camera TargetCamera;
		public Shader DisplacementShader;

		private Material displacementMaterial = null;

		private bool effectSupported = true;

		private void Awake ()
		{
			displacementMaterial = new Material(DisplacementShader);
			displacementMaterial.hideFlags = HideFlags.DontSave;
			// Integer division rounds the size down, so a 1920x1080 camera yields a 480x270
			// texture.
			RenderTexture displacementTexture = new RenderTexture(TargetCamera.pixelWidth/4, TargetCamera.pixelHeight/4,0, RenderTextureFormat.RGB565);
			TargetCamera.targetTexture = displacementTexture;
			displacementMaterial.SetTexture("_DisplacementTex", displacementTexture);
			if(!SystemInfo.supportsImageEffects || !SystemInfo.supportsRenderTextures || !SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.RGB565) || !DisplacementShader.isSupported)
			{
                effectSupported = false;
			}
		}

		void OnRenderImage (RenderTexture source, RenderTexture destination)
		{
			// A plain copy keeps the frame visible when the effect is skipped.
			if (Time.timeScale == 0f || !effectSupported)
			{
				Graphics.Blit (source , destination);
			}
			else
			{
				Graphics.Blit (source, destination, displacementMaterial);
			}
		}
    }
}
