/*
 * Waits for the end of the frame, copies the main camera's pixel area from the screen into a new
 * RGB24 texture, then runs the caller's callback.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Telravo
{
    public class ScreenShot : Singleton<ScreenShot>
    {

        public delegate void MyScreenShotHendler();
        MyScreenShotHendler _ScreenshotHendler;

        Texture2D _Screenshot;
        public Texture2D CapturedTexture
        {
            get { return _Screenshot; }
            private set { _Screenshot = value; }
        }

        public void CreatScreenShot(MyScreenShotHendler _MyScreenShotHendler)
        {
            // Only one callback is stored, so overlapping calls both invoke the latest one.
            _ScreenshotHendler = _MyScreenShotHendler;
            StartCoroutine(ScreenShotSorter());
        }
        IEnumerator ScreenShotSorter()
        {
            // ReadPixels needs the finished frame, so the wait must come first.
            yield return new WaitForEndOfFrame();
            {
                _Screenshot = new Texture2D(Camera.main.pixelWidth, Camera.main.pixelHeight, TextureFormat.RGB24, false);
                // The offsets centre the rectangle: a 1920-wide screen with a 1600-wide camera
                // starts at x=160.
                _Screenshot.ReadPixels(new Rect((Screen.width - Camera.main.pixelWidth) / 2, (Screen.height - Camera.main.pixelHeight) / 2, Camera.main.pixelWidth, Camera.main.pixelHeight), 0, 0);
                _Screenshot.Apply();
                GameLog.Log("Creat ScreenShot");
                // CapturedTexture already holds the new texture when this runs.
                _ScreenshotHendler();
            }
        }
    }
}
