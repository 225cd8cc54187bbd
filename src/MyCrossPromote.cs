/*
 * Shows cross-promotion links: on start it calls GameSetting.showNoInternetPopup when
 * SkeletonIRVExample.HasInternet returns false, and the three public methods cross1, cross2 and
 * cross3 each open a fixed store page through Application.OpenURL. Those methods take no
 * arguments, so they can be wired to UI button events.
 */
using UnityEngine;

public class MyCrossPromote : MonoBehaviour {

	public GameObject Cross1;
	public GameObject Cross2;
	public GameObject Cross3;
	public GameObject Butt2;
	public GameObject Butt3;

	public string URL_link1 = "https://files.example/s/link1.txt?dl=0";
	public string URL_link2 = "https://files.example/s/link2.txt?dl=0";
	public string URL_link3 = "https://files.example/s/link3.txt?dl=0";

	public string URL_photo1 = "https://files.example/s/Big_Cross.psd?dl=0";
	public string URL_photo2 = "https://files.example/s/Small_cross1.png?dl=0";
	public string URL_photo3 = "https://files.example/s/Small_cross2.png?dl=0";

	void Start () {
		// HasInternet is called once here and again below, so the two checks can get different
		// answers if connectivity changes in between.
		if (!SkeletonIRVExample.HasInternet ()) {
			GameSetting.showNoInternetPopup();
		}

		if(SkeletonIRVExample.HasInternet()) {
			if (URL_link1 != null && URL_photo1 != null) {
			}
			
			if (URL_link2 != null && URL_photo2 != null) {
			}		
			
			if (URL_link3 != null && URL_photo3 != null) {
			}
		}
	}
	
	/// <summary>
	/// The address is written inline, so changing the promoted page means editing this call, not
	/// the URL_link fields.
	/// </summary>
	public void cross1(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cookingkitchenchef");
	}
	
	public void cross2(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.coffeejuicesoda1");
	}
	
	public void cross3(){
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cookinggameskitchen1");
	}
}
