/*
 * Handles taps on a rewarded-ad button. A click first asks the Appodeal controller singleton
 * whether a rewarded video is loaded. If none is loaded, it shows the not-available message;
 * otherwise it plays a sound and requests the ad through GuiMessenger. The four Set methods all
 * write the single _callback field, so only the last one called is kept. That callback is handed
 * to GuiMessenger only on the not-available path.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using Telravo;
using Defense._Appodeal;
namespace Defense.GUI
{
	public class AdsButton : MonoBehaviour, IPointerClickHandler
	{
		private Action _callback;
		/// <summary>
		/// Once an ad has been requested this is true, and every handler in the class then returns
		/// at its first line.
		/// </summary>
		private bool _pressed = false;

		public void SetAsset(Action callback)
		{
			_callback = callback;
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			if (_pressed) return;
			
			var avalible = Singleton<AppodealController>.Instance2.IsRewardedVideoLoaded();
			if (!avalible) 
			{
				GuiMessenger.Sell(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().videoNotAvalibleContent, FireCallBack);
				return;
			}
			
			// Set before the request so that a second tap cannot send another ad request.
			_pressed = true;
			Singleton<PlayerController>.Instance2.PlayDownSound();
			GuiMessenger.RequestRewardAd();
		}

		public void SetCompleteCallback(Action callback)
		{
			_callback = callback;
		}
		
		public void SetOnAdsClosed(Action callback)
		{
			_callback = callback;
		}

		public void HandleRewardClick(PointerEventData eventData)
		{
			if (_pressed) return;
			
			var avalible = Singleton<AppodealController>.Instance2.IsRewardedVideoLoaded();
			if (!avalible) 
			{
				GuiMessenger.Sell(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().videoNotAvalibleContent, FireCallBack);
				return;
			}
			
			_pressed = false;
			Singleton<PlayerController>.Instance2.PlayUpSound();
		}

		public void HandlePointerDown(PointerEventData eventData)
		{
			if (_pressed) return;
			
			var avalible = Singleton<AppodealController>.Instance2.IsRewardedVideoLoaded();
			if (!avalible) 
			{
				GuiMessenger.Upgrade(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().videoNotAvalibleContent, FireCallBack);
				return;
			}
			
			_pressed = false;
			Singleton<PlayerController>.Instance2.PlayClickSound();
		}

		public void HandlePointerEnter(PointerEventData eventData)
		{
			if (_pressed) return;
			
			// Unlike the other handlers, this one checks IsRewardedVideoAvailable rather than
			// IsRewardedVideoLoaded.
			var avalible = Singleton<AppodealController>.Instance2.IsRewardedVideoAvailable();
			if (!avalible) 
			{
				GuiMessenger.Refresh(Singleton<AssetDataBaseManager>.Instance2.GetGamesAsset2().videoNotAvalibleContent, InvokeCallback);
				return;
			}
			
			_pressed = false;
			Singleton<PlayerController>.Instance2.PlayDownSound();
		}

		public void SetOnAdsRewarded(Action callback)
		{
			_callback = callback;
		}

		private void InvokeCallback()
		{
			if (_callback != null) _callback.Invoke();
		}

		private void FireCallBack()
		{
			if (_callback != null) _callback.Invoke();
		}
	}
}
