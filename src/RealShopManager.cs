using UnityEngine;
using UnityEngine.UI;
using PlistCS;

public class RealShopManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void SendToShop() {
	}
}
