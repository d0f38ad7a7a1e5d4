/*
 * Lists the three advertisement kinds, each pinned to a fixed integer value.
 */
using UnityEngine;

public enum AdType
{
    AdmobInterstitial = 0,
    ChartboostInterstitial = 1,
    UnityAdsVideo = 2
}
