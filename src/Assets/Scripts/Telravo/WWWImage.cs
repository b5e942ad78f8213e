/*
 * Downloads an image from a URL and shows it on the Image component of the same GameObject. Each
 * RequestLoad method ignores a null or empty URL, stores the URL in the shared url field and
 * starts the LoadImage coroutine. That coroutine waits for the download and, on success, wraps the
 * whole texture in a new sprite assigned to the Image. Awake must have cached the Image before a
 * load finishes. All the RequestLoad methods run the same steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Telravo {
    /// <summary>
    /// Makes Unity add an Image when this component is added, so the GetComponent call in Awake
    /// finds one.
    /// </summary>
    [RequireComponent(typeof(Image))]
    public class WWWImage : MonoBehaviour {
        /// <summary>
        /// Cached in Awake and written by LoadImage when a download succeeds.
        /// </summary>
        private Image image;
        /// <summary>
        /// Shared by every RequestLoad method, so it holds only the most recently accepted URL;
        /// LoadImage reads it when its coroutine starts.
        /// </summary>
        private string url;
        void Awake() {
        image = GetComponent<Image>();
        }
        /// <summary>
        /// Runs as a coroutine; the using block disposes the WWW request after either branch
        /// finishes.
        /// </summary>
        IEnumerator LoadImage() {
        // A coroutine body runs synchronously up to its first yield inside StartCoroutine, so the
        // request is built from the url value set just before, even if a later RequestLoad call
        // replaces it.
        using (WWW www = new WWW(url)) {
        // Yielding the WWW suspends the coroutine until the download completes or fails.
        yield return www;
        // A null error means success; any other value is logged and the current sprite stays
        // unchanged.
        if (www.error == null) {
        Texture2D texture = www.texture;
        Debug.Log(texture);
        // The rect spans the full texture, e.g. a 256 by 128 download gives Rect(0, 0, 256, 128),
        // and a zero pivot puts the sprite's origin at its bottom-left corner.
        image.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), Vector2.zero);
        } else {
        Debug.Log(www.error);
        }
        }
        }
        /// <summary>
        /// Returns without changing url or starting a download when the URL is null or empty.
        /// </summary>
        internal void RequestLoad01(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        // Each call starts a separate coroutine, so overlapping calls download in parallel and the
        // one that finishes last sets the sprite.
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad02(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad03(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad04(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad05(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad06(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad07(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad08(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad09(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad10(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad11(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad12(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad13(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad14(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad15(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad16(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad17(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad18(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad19(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad20(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        // Assigning url before StartCoroutine matters: LoadImage reads the field on its first
        // step, so swapping these lines would download the previous URL.
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad21(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad22(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad23(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad24(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad25(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad26(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad27(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad28(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad29(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad30(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad31(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        this.url = url;
        StartCoroutine(LoadImage());
        }
        internal void RequestLoad32(string url) {
        if (string.IsNullOrEmpty(url)) {
        return;
        }
        // As in the other RequestLoad methods, the stored url is overwritten even while an earlier
        // download is still pending.
        this.url = url;
        StartCoroutine(LoadImage());
        }
    }
}
