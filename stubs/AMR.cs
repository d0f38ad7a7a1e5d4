// Stand-in for the Admost mediation SDK (AMR): a load makes an ad ready and calls the ready
// callback on a later frame; a rewarded video calls show on the next frame, plays for VideoLength
// seconds of game time, then calls complete and dismiss; an interstitial calls show then dismiss. Starts (with their GDPR flags), the test
// suite, the Adjust id, pause/resume calls and tracked purchases are recorded for tests.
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
		static bool started, interstitialReady, videoReady;
		static Action<string, double> onVideoReady, onInterstitialReady;
		static Action onVideoShow, onVideoDismiss, onVideoComplete, onInterstitialShow, onInterstitialDismiss;
		static Action<string> onVideoFail, onInterstitialFail;

		/// <summary>A copy of the config at each startWithConfig, oldest first.</summary>
		public static readonly List<AMRSdkConfig> Starts = new List<AMRSdkConfig>();
		/// <summary>The zone ids of each startTestSuite call.</summary>
		public static readonly List<string[]> TestSuites = new List<string[]>();
		/// <summary>The id given to setAdjustUserId.</summary>
		public static string AdjustUserId;
		/// <summary>onPause/onStop/onStart/onResume/onDestroy calls by name, in order.</summary>
		public static readonly List<string> Lifecycle = new List<string>();
		/// <summary>Every trackPurchaseForAndroid call.</summary>
		public static readonly List<(string receipt, decimal price, string currency)> TrackedPurchases = new List<(string, decimal, string)>();
		/// <summary>How many rewarded videos / interstitials were shown.</summary>
		public static int RewardedVideosShown, InterstitialsShown;
		/// <summary>Stand-in knob: while true, every load answers the fail callback (no fill).</summary>
		public static bool NoFill;
		/// <summary>Stand-in knob: the next rewarded video is closed before its end (show, dismiss; no complete).</summary>
		public static bool SkipNextRewardedVideo;
		/// <summary>Stand-in knob: the next rewarded video fails to show (fail callback only).</summary>
		public static bool FailNextRewardedVideo;
		/// <summary>How long a rewarded video plays before it completes, in seconds of game time.</summary>
		public const float VideoLength = 15f;

		public static void startWithConfig(AMRSdkConfig config) { started = true; Starts.Add(config.Copy()); }
		public static bool initialized() => started;

		public static void setOnRewardedVideoReady(Action<string, double> callback) => onVideoReady = callback;
		public static void setOnRewardedVideoShow(Action callback) => onVideoShow = callback;
		public static void setOnRewardedVideoDismiss(Action callback) => onVideoDismiss = callback;
		public static void setOnRewardedVideoComplete(Action callback) => onVideoComplete = callback;
		public static void setOnRewardedVideoFail(Action<string> callback) => onVideoFail = callback;
		public static void setOnInterstitialReady(Action<string, double> callback) => onInterstitialReady = callback;
		public static void setOnInterstitialShow(Action callback) => onInterstitialShow = callback;
		public static void setOnInterstitialDismiss(Action callback) => onInterstitialDismiss = callback;
		public static void setOnInterstitialFail(Action<string> callback) => onInterstitialFail = callback;

		public static void loadRewardedVideo()
		{
			if (videoReady) return;
			Engine.Later(() =>
			{
				if (videoReady) return;
				if (NoFill) { onVideoFail?.Invoke("no fill"); return; }
				videoReady = true;
				onVideoReady?.Invoke(Network, 0);
			});
		}
		public static bool isRewardedVideoReady() => videoReady;
		public static void showRewardedVideo()
		{
			if (!videoReady) { Engine.Later(() => onVideoFail?.Invoke("no rewarded video is ready")); return; }
			videoReady = false;
			if (FailNextRewardedVideo) { FailNextRewardedVideo = false; Engine.Later(() => onVideoFail?.Invoke("the video failed to show")); return; }
			bool skip = SkipNextRewardedVideo;
			SkipNextRewardedVideo = false;
			RewardedVideosShown++;
			Engine.Later(() => onVideoShow?.Invoke(), 1);
			if (skip) { Engine.Later(() => onVideoDismiss?.Invoke(), 2); return; }
			float end = Time.unscaledTime + VideoLength;
			void Playing() { if (Time.unscaledTime < end) Engine.Later(Playing); else { onVideoComplete?.Invoke(); Engine.Later(() => onVideoDismiss?.Invoke()); } }
			Engine.Later(Playing, 2);
		}

		public static void loadInterstitial()
		{
			if (interstitialReady) return;
			Engine.Later(() =>
			{
				if (interstitialReady) return;
				if (NoFill) { onInterstitialFail?.Invoke("no fill"); return; }
				interstitialReady = true;
				onInterstitialReady?.Invoke(Network, 0);
			});
		}
		public static bool isInterstitialReady() => interstitialReady;
		public static void showInterstitial()
		{
			if (!interstitialReady) { Engine.Later(() => onInterstitialFail?.Invoke("no interstitial is ready")); return; }
			interstitialReady = false;
			InterstitialsShown++;
			Engine.Later(() => onInterstitialShow?.Invoke(), 1);
			Engine.Later(() => onInterstitialDismiss?.Invoke(), 2);
		}

		public static void startTestSuite(string[] zoneIds) => TestSuites.Add(zoneIds);
		public static void setAdjustUserId(string adjustUserId) => AdjustUserId = adjustUserId;
		public static void onPause() => Lifecycle.Add("onPause");
		public static void onStop() => Lifecycle.Add("onStop");
		public static void onStart() => Lifecycle.Add("onStart");
		public static void onResume() => Lifecycle.Add("onResume");
		public static void onDestroy() => Lifecycle.Add("onDestroy");
		public static void trackPurchaseForAndroid(string receipt, decimal localizedPrice, string isoCurrencyCode) =>
			TrackedPurchases.Add((receipt, localizedPrice, isoCurrencyCode));

		/// <summary>Stand-in only: forgets every ad, callback, record and knob (tests start from nothing).</summary>
		public static void Reset()
		{
			started = interstitialReady = videoReady = false;
			onVideoReady = onInterstitialReady = null;
			onVideoShow = onVideoDismiss = onVideoComplete = onInterstitialShow = onInterstitialDismiss = null;
			onVideoFail = onInterstitialFail = null;
			Starts.Clear(); TestSuites.Clear(); Lifecycle.Clear(); TrackedPurchases.Clear();
			AdjustUserId = null;
			RewardedVideosShown = InterstitialsShown = 0;
			NoFill = SkipNextRewardedVideo = FailNextRewardedVideo = false;
		}
	}
}
