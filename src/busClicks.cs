/*
 * Hooks each pack button's touch event to BusClicked. BusClicked stores the pack number parsed
 * from the button's name. Pack "1", or any pack once purchaseSuccess is set, loads level
 * selection; any other pack starts an unlock purchase. PurchaseSuccessful sets the flag and
 * unlocks the saved levels and buses.
 */
using UnityEngine;

public class busClicks : MonoBehaviour, PELDERIXAndroidInApp.IinAppPurchaseEvents
{
	public GameObject Pack1,Pack2,Pack3,buses;
	/// <summary>
	/// Static, so the flag lasts across scene loads but is not saved between runs.
	/// </summary>
	static bool purchaseSuccess;
    public GameObject lockedImg;
    
	// Use this for initialization
	void Start ()
	{
		Pack1.GetComponent<DialogButton>().TouchDown_Click_Event += BusClicked;
		Pack2.GetComponent<DialogButton>().TouchDown_Click_Event += BusClicked;
		Pack3.GetComponent<DialogButton>().TouchDown_Click_Event += BusClicked;
        lockedImg.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void BusClicked(GameObject sender){
		print("asd ?? "+sender.gameObject.name);
		// Button names must be numbers, or int.Parse throws.
		PlayerPrefs.SetInt("PackSelected",int.Parse(sender.gameObject.name));
		if(!purchaseSuccess && sender.gameObject.name!="1"){
			PELDERIXAndroidInApp.AndroidInAppPurchases.PurchaseItem("com.example.offroad.cargo.truck.unlock",this);
		}else{
			Application.LoadLevel("LevelSelectionScene");
		}
	}

	public void PurchaseSuccessful (string id)
	{
		purchaseSuccess=true;
		PlayerPrefs.SetInt("Levels Unlocked",5);
        // With three children under buses, this sets Bus1 to Bus3 to 1.
        for (int k = 1; k <= buses.transform.childCount; k++)
        {
            PlayerPrefs.SetInt("Bus" + k, 1);
        }
        lockedImg.SetActive(false);
        PlayerPrefs.SetInt("Selected Bus", 1);
		PlayerPrefs.SetInt("Selected Bus", 2);
		PlayerPrefs.SetInt("Selected Bus", 3);
	}
}
