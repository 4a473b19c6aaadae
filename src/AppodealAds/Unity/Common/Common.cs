/*
 * Declares listener interfaces for banner, interstitial and video ad events, an internal interface
 * of Fire methods for raising ad lifecycle events, and a parameterless delegate type in a separate
 * iOS namespace. None of these holds state or code, so implementers supply all behaviour.
 */
namespace AppodealAds.Unity.Common
{
    public interface IBannerAdListener
    {
        void onBannerLoaded();
        void onBannerFailedToLoad();
        void onBannerShown();
        void onBannerClicked();
    }
    
    public interface IInterstitialAdListener
    {
        void onInterstitialLoaded();
        void onInterstitialFailedToLoad();
        void onInterstitialShown();
        void onInterstitialClosed();
        void onInterstitialClicked();
    }
    
    public interface IVideoAdListener
    {
        void onVideoLoaded();
        void onVideoFailedToLoad();
        void onVideoShown();
        void onVideoFinished();
        void onVideoClosed();
        void onVideoClicked();
    }
    
    internal interface IAdListener
    {
        /// <summary>
        /// Only two members here carry data: FireRewardUser takes the reward amount as an int, and
        /// FireAdFailedToLoad takes a message string.
        /// </summary>
        void FireRewardUser(int amount);
        void FireAdLoaded();
        void FireAdFailedToLoad(string message);
        void FireAdOpened();
        void FireAdClosing();
        void FireAdClosed();
        void FireAdLeftApplication();
    }
}

namespace AppodealAds.Unity.iOS
{
    internal delegate void AppodealNativeDelegate();
}
