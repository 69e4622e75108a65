/*
 * Runs the main menu. Start caps the frame rate at 60, keeps one music object alive across scene
 * loads, and hides the remove-ads button once the "Ads" preference is 1. Button handlers play the
 * attached click sound, log screens or events, open store pages, or load the bus selection scene.
 * A remove-ads purchase reports back through PurchaseSuccessful, which stores the "Ads" flag that
 * Start reads on later visits. Network callbacks pass the fetched data, or null on failure, to the
 * ad SDK's init.
 */
using System.Collections;
using UnityEngine;

public class MainMenuScript : PelderixAdSdk.PELDERIXNetworkHandlerDelegate, PELDERIXAndroidInApp.IinAppPurchaseEvents
{
	public GameObject music;
	public GameObject rateUsDialog;

	public GameObject removeAdsButton,LoadingImg;

	void Start ()
	{
		Application.targetFrameRate = 60;

		//Play music
		if(!GameObject.Find("Music")){
			// Spawning only when no object named Music exists stops a reload of this menu from
			// starting a second track. The instance takes the prefab's name so the Find below can
			// locate it.
			GameObject temp=(GameObject)Instantiate(music,Vector3.zero,Quaternion.identity);
			temp.name=music.name.Replace("(Clone)",string.Empty);
		}
		DontDestroyOnLoad(GameObject.Find("Music"));

		// Ads is 1 only after a successful remove-ads purchase, so paying players skip the screen
		// log.
		if(PlayerPrefs.GetInt("Ads",0)==1){
			removeAdsButton.SetActive(false);
		}
		else{
			if(GameConstants.wasInGamePlay){GameConstants.wasInGamePlay=false;}
			PelderixAdSdk.MelrovikAds.logScreen("MainMenu");
		}
	}

	void Update(){
		if (Input.GetKeyUp(KeyCode.Escape) && Application.platform == RuntimePlatform.Android)
		{
			PelderixAdSdk.MelrovikAds.getExitAd("MainMenu");
		}
	}

	void ShowRateUsDialog(){
		if(PlayerPrefs.GetInt("rateus",0)==0){
			rateUsDialog.SetActive(true);
		}
	}

	public void StartButtonClick()
	{
		audio.Play();
		LoadingImg.SetActive(true);
		// The loading image and the interstitial request come first, then the coroutine waits two
		// seconds before it switches scenes.
		AlternateAdCall.CallInterstitialAd("LevelSelection");
		StartCoroutine(wait());
	}

	IEnumerator wait(){
		yield return new WaitForSeconds(2);
		Application.LoadLevel("BusSelectionScene");
	}

	//Rate us button functions
	public void LikeItButton_OnClickListener(){
		audio.Play();
		// Saving rateus as 1 stops ShowRateUsDialog from opening the dialog again.
		PlayerPrefs.SetInt("rateus",1);
		PlayerPrefs.Save();
		if (Application.platform == RuntimePlatform.Android)
		{
			UnityEngine.Application.OpenURL("market://details?id="+AdNetworkID_Android.PACKAGE_NAME);
		}

		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			FlurryAgent.Instance.logEvent("Like It Button Click");
		}
		PelderixAdSdk.MelrovikAds.logScreen("Rate Button click");
	}

	public void FBlikeButton_OnClickListener(){
		audio.Play();
		PelderixAdSdk.MelrovikAds.logScreen("FBLike");
		UnityEngine.Application.OpenURL("https://www.facebook.com/SampleGamesStudio");
	}

	public void MoreButton_OnClickListener(){
		audio.Play();
		UnityEngine.Application.OpenURL(AdNetworkID_Android.MORE_APPS_URL);
		PelderixAdSdk.MelrovikAds.logScreen("More Button click");
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			FlurryAgent.Instance.logEvent("More Button Clicked ");
		}
	}

	//GamePlay Controls
	public void BusButton_OnClickListener(){
		audio.Play();
		Application.LoadLevel("BusSelectionScene");
	}

	public void RemoveAdsButton(){
		// The product id is the package name plus ".removeads", so package "a.b" buys
		// "a.b.removeads".
		handlerIAPItem(AdNetworkID_Android.PACKAGE_NAME+".removeads");
	}

	public void PurchaseSuccessful (string Id)
	{
		PlayerPrefs.SetInt("Ads",1);
		removeAdsButton.SetActive(false);
		PelderixAdSdk.MelrovikAds.removeAllAds();
	}

	public void handlerIAPItem(string id)
	{
		PELDERIXAndroidInApp.AndroidInAppPurchases.PurchaseItem(id,this);
		
	}

	public override void NetworkCallFailure(string errorMsg)
	{
		PelderixAdSdk.MelrovikAds.init(null);
	}
	
	public override void NetworkCallSuccess(string data)
	{
		PelderixAdSdk.MelrovikAds.init(data);
	}

	void OnApplicationPause(bool pause)
	{
	}

	void OnApplicationResume()
	{
	}

	void OnApplicationQuit()
	{
		Debug.Log("   *****   Unity3D :     OnApplicationQuit()    called");

		PelderixAdSdk.MelrovikAds.onApplicationQuit();
	}
}
