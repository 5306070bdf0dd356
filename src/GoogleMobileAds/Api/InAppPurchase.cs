using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Result object to indicate the result of an in-app purchase
    /// Game can decide whether to do finishPurchase() operation.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        void FinishPurchase();

        string ProductId { get; }
    }

    /// <summary>
    /// Handler interface to be implemented by client to handle in-app purchase beginning.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// Called with the product sku before the purchase is finished.
        /// </summary>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Has the same role as the androidPublicKey passed to SetInAppPurchaseParams.
        /// </summary>
        string AndroidPublicKey { get; }
    }
}
