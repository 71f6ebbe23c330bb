using UnityEngine;

/// <summary>
/// Network
/// </summary>
public enum eAdsNetwork
{
	/// <summary>
	/// DEFAULT is 0 here and in eAdsLoop, so an unset field of either type reads as DEFAULT.
	/// </summary>
	DEFAULT  = 0,
	ADMOB   = 1,	
	CHARTBOOST = 2,
	UNITY = 3,
	VUNGLE = 4,
};

/// <summary>
/// Adds category.
/// </summary>
public enum eAdsCategory
{
	MONETIZATION = 0,
	CROSSPROMO   = 1,
	VIDEO = 2,
};

/// <summary>
/// Ads type.
/// </summary>
public enum eAdsType
{
	BANNER       = 0,
	INTERSTITIAL = 1,
	VIDEO		 = 2,
	REWARDEDVIDEO = 3,
};

/// <summary>
/// Ads loop.
/// </summary>
public enum eAdsLoop
{

	DEFAULT			= 0,
	MAINMENU		= 1,
	GAMEPLAY		= 2,
	GAMEOVER		= 3,
	INCENTIVIZED = 4,
};

/// <summary>
/// Banner position.
/// </summary>
public enum eBannerAdPosition
{
	TOP		= 0, 
	BOTTOM  = 1,
};
