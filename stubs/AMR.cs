// Stand-in for the Admost mediation SDK (AMR): a load makes an ad ready and calls the ready
// callback on a later frame; a rewarded video calls show on the next frame, covers the screen while
// it plays for VideoLength seconds of game time, then calls complete and dismiss (closed early by
// the back key: dismiss only); an interstitial calls show then dismiss.
// Starts (with their GDPR flags), the test suite and tracked purchases are recorded for tests;
// the Adjust id and pause/resume calls are logged.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AMR
{
	public class AMRSdkConfig
	{
		public string ApplicationIdAndroid, ApplicationIdIOS, BannerIdAndroid, BannerIdIOS;
		public string InterstitialIdAndroid, InterstitialIdIOS, RewardedVideoIdAndroid, RewardedVideoIdIOS;
		public string SubjectToGDPR, UserConsent;
		internal AMRSdkConfig Copy() => (AMRSdkConfig)MemberwiseClone();
	}

	public static class AMRSDK
	{
		const string Network = "stand-in";
		static bool started;

		/// <summary>One kind of ad: whether one is ready, and the game's callbacks for it.</summary>
		class Ad
		{
			public bool ready;
			public Action<string, double> onReady;
			public Action onShow, onDismiss;
			public Action<string> onFail;

			public void Load()
			{
				if (!ready) Engine.Later(() => { if (ready) return; ready = true; onReady?.Invoke(Network, 0); });
			}

			/// <summary>A ready ad calls show on the next frame and plays from the frame after; none ready calls fail.</summary>
			public bool Show(string name, Action play)
			{
				if (!ready) { Engine.Later(() => onFail?.Invoke("no " + name + " is ready")); return false; }
				ready = false;
				Engine.Later(() => onShow?.Invoke(), 1);
				Engine.Later(play, 2);
				return true;
			}
		}

		static Ad video = new Ad(), interstitial = new Ad();
		static Action onVideoComplete;

		/// <summary>A copy of the config at each startWithConfig, oldest first.</summary>
		public static readonly List<AMRSdkConfig> Starts = new List<AMRSdkConfig>();
		/// <summary>The zone ids of each startTestSuite call.</summary>
		public static readonly List<string[]> TestSuites = new List<string[]>();
		/// <summary>Every trackPurchaseForAndroid call.</summary>
		public static readonly List<(string receipt, decimal price, string currency)> TrackedPurchases = new List<(string, decimal, string)>();
		/// <summary>How many interstitials were shown.</summary>
		public static int InterstitialsShown;
		/// <summary>Whether a rewarded video covers the screen: from its show until its dismiss.</summary>
		public static bool VideoPlaying { get; private set; }
		static bool closed;
		/// <summary>The back key on a playing video closes it before its end (dismiss; no complete).</summary>
		public static void CloseVideo() => closed = VideoPlaying;
		/// <summary>Stand-in knob: the next rewarded video fails to show (fail callback only).</summary>
		public static bool FailNextRewardedVideo;
		/// <summary>How long a rewarded video plays before it completes, in seconds of game time.</summary>
		public const float VideoLength = 15f;

		public static void startWithConfig(AMRSdkConfig config) { started = true; Starts.Add(config.Copy()); }
		public static bool initialized() => started;

		public static void setOnRewardedVideoReady(Action<string, double> callback) => video.onReady = callback;
		public static void setOnRewardedVideoShow(Action callback) => video.onShow = callback;
		public static void setOnRewardedVideoDismiss(Action callback) => video.onDismiss = callback;
		public static void setOnRewardedVideoComplete(Action callback) => onVideoComplete = callback;
		public static void setOnRewardedVideoFail(Action<string> callback) => video.onFail = callback;
		public static void setOnInterstitialReady(Action<string, double> callback) => interstitial.onReady = callback;
		public static void setOnInterstitialShow(Action callback) => interstitial.onShow = callback;
		public static void setOnInterstitialDismiss(Action callback) => interstitial.onDismiss = callback;
		public static void setOnInterstitialFail(Action<string> callback) => interstitial.onFail = callback;

		public static void loadRewardedVideo() => video.Load();
		public static bool isRewardedVideoReady() => video.ready;
		public static void showRewardedVideo()
		{
			if (FailNextRewardedVideo && video.ready)
			{
				FailNextRewardedVideo = video.ready = false;
				Engine.Later(() => video.onFail?.Invoke("the video failed to show"));
				return;
			}
			float end = Time.unscaledTime + VideoLength;
			void Playing()
			{
				if (!closed && Time.unscaledTime < end) { Engine.Later(Playing); return; }
				if (!closed) onVideoComplete?.Invoke();
				Engine.Later(() => { VideoPlaying = closed = false; video.onDismiss?.Invoke(); });
			}
			if (video.Show("rewarded video", Playing)) VideoPlaying = true;
		}

		public static void loadInterstitial() => interstitial.Load();
		public static bool isInterstitialReady() => interstitial.ready;
		public static void showInterstitial()
		{
			if (interstitial.Show("interstitial", () => interstitial.onDismiss?.Invoke())) InterstitialsShown++;
		}

		public static void startTestSuite(string[] zoneIds) => TestSuites.Add(zoneIds);
		public static void setAdjustUserId(string adjustUserId) => Debug.Log("AMR: Adjust user id " + adjustUserId);
		public static void onPause() => Debug.Log("AMR: onPause");
		public static void onStop() => Debug.Log("AMR: onStop");
		public static void onStart() => Debug.Log("AMR: onStart");
		public static void onResume() => Debug.Log("AMR: onResume");
		public static void onDestroy() => Debug.Log("AMR: onDestroy");
		public static void trackPurchaseForAndroid(string receipt, decimal localizedPrice, string isoCurrencyCode) =>
			TrackedPurchases.Add((receipt, localizedPrice, isoCurrencyCode));

		/// <summary>Stand-in only: forgets every ad, callback, record and knob (tests start from nothing).</summary>
		public static void Reset()
		{
			started = false;
			video = new Ad();
			interstitial = new Ad();
			onVideoComplete = null;
			Starts.Clear(); TestSuites.Clear(); TrackedPurchases.Clear();
			InterstitialsShown = 0;
			VideoPlaying = closed = FailNextRewardedVideo = false;
		}
	}
}
