// Stand-in for the Chartboost ad service: no network. More-apps is there once cached; a rewarded
// video is there only when a test's own call fills one (FillRewardedVideo, host side), never by
// itself. Showing prints what a player would see; a shown video completes at once.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ChartboostSDK
{
	public sealed class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");

		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		static readonly HashSet<CBLocation> moreApps = new HashSet<CBLocation>();

		static readonly HashSet<CBLocation> rewardedVideos = new HashSet<CBLocation>();

		public static event Action<CBLocation, int> didCompleteRewardedVideo;

		static Chartboost()
		{
			EngineHost.Cleared += () =>
			{
				moreApps.Clear();
				rewardedVideos.Clear();
				didCompleteRewardedVideo = null;
			};
		}

		public static void cacheMoreApps(CBLocation location)
		{
			moreApps.Add(location);
		}

		public static bool hasMoreApps(CBLocation location)
		{
			return moreApps.Contains(location);
		}

		public static void showMoreApps(CBLocation location)
		{
			Debug.Log("[Chartboost] more apps shown at " + location);
		}

		public static bool hasRewardedVideo(CBLocation location)
		{
			return rewardedVideos.Contains(location);
		}

		public static void showRewardedVideo(CBLocation location)
		{
			if (rewardedVideos.Remove(location))
			{
				Debug.Log("[Chartboost] rewarded video shown at " + location);
				if (didCompleteRewardedVideo != null)
				{
					didCompleteRewardedVideo(location, 1);
				}
			}
		}

		/// <summary>
		/// Host side, for a test's own call only: the network has a video to show.
		/// </summary>
		public static void FillRewardedVideo(CBLocation location)
		{
			rewardedVideos.Add(location);
		}
	}
}
