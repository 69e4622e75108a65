// Stand-ins for the ad network, analytics and billing: they print each call; billing answers unpaid.
using UnityEngine;

namespace PelderixAdSdk
{
	public abstract class PELDERIXNetworkHandlerDelegate : MonoBehaviour
	{
		public abstract void NetworkCallFailure (string errorMsg);
		public abstract void NetworkCallSuccess (string data);
	}

	public static class MelrovikAds
	{
		public static void init (string data) => Debug.Log("Ads init " + data);
		public static void logScreen (string screen) => Debug.Log("Ads screen " + screen);
		public static void getExitAd (string screen) => Debug.Log("Ads exit " + screen);
		public static void removeAllAds () => Debug.Log("Ads removed");
		public static void onApplicationQuit () => Debug.Log("Ads quit");
	}
}

namespace PELDERIXAndroidInApp
{
	public interface IinAppPurchaseEvents { void PurchaseSuccessful (string id); }

	public static class AndroidInAppPurchases
	{
		public static void PurchaseItem (string id, IinAppPurchaseEvents listener) => Debug.Log("Billing " + id + " not paid");
	}
}

public static class AlternateAdCall
{
	public static void CallInterstitialAd (string screen) => Debug.Log("Ads interstitial " + screen);
}

public class FlurryAgent
{
	public static FlurryAgent Instance = new();
	public void logEvent (string eventName) => Debug.Log("Analytics " + eventName);
}
