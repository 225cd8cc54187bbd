/*
 * Counts how many times this component has started, keeping the total in PlayerPrefs under
 * "myCrossy", and activates one of three promo objects when the count reaches set values. The
 * objects are only switched on here, never off, and nothing activates after run 300.
 */
using UnityEngine;

public class showCrossPromo : MonoBehaviour {
	
	public GameObject CrossPromoPrefab;
	public GameObject SpecialOffer1Prefab;
	public GameObject SpecialOffer2Prefab;
	
	private void Start () {
		// GetInt returns 0 for a missing key, so the first start stores 1.
		int runCount = PlayerPrefs.GetInt ("myCrossy") + 1;
		PlayerPrefs.SetInt ("myCrossy", runCount);
		
		// Some counts match two lists, so two objects are enabled together: 100 enables
		// CrossPromoPrefab and SpecialOffer1Prefab, while 150 and 200 each enable CrossPromoPrefab
		// and SpecialOffer2Prefab.
		if (runCount == 100) CrossPromoPrefab.SetActive (true);
		
		if (runCount == 150) CrossPromoPrefab.SetActive (true);
		
		if (runCount == 200) CrossPromoPrefab.SetActive (true);
		
		if (runCount == 250) CrossPromoPrefab.SetActive (true);
		
		if (runCount == 300) CrossPromoPrefab.SetActive (true);
		

		if (runCount == 25) SpecialOffer1Prefab.SetActive (true);
		
		if (runCount == 75) SpecialOffer1Prefab.SetActive (true);
		
		if (runCount == 100) SpecialOffer1Prefab.SetActive (true);
		
		if (runCount == 130) SpecialOffer1Prefab.SetActive (true);
		
		if (runCount == 170) SpecialOffer1Prefab.SetActive (true);
		
		if (runCount == 190) SpecialOffer1Prefab.SetActive (true);
		


		if (runCount == 55) SpecialOffer2Prefab.SetActive (true);
		
		if (runCount == 80) SpecialOffer2Prefab.SetActive (true);
		
		if (runCount == 120) SpecialOffer2Prefab.SetActive (true);
		
		if (runCount == 150) SpecialOffer2Prefab.SetActive (true);
		
		if (runCount == 200) SpecialOffer2Prefab.SetActive (true);
	}

}
