using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Interface for a GoogleMobile banner client.
    /// </summary>
    interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        /// The other methods take no ad unit, size or position, so they all work on the view set up
        /// by this call.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        /// <summary>
        /// Loads a new ad.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner view on the screen.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner view. Ad automatically refreshes when it becomes visible.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner view.
        /// </summary>
        void DestroyBannerView();
    }
}
