/*
 * Holds one order's food ids and a customer flag that resets on every enable.
 */
using UnityEngine;

public class ListOrder : MonoBehaviour {

	public static ListOrder instance = null;

	public GameObject Coins;
	public int OrderID;
	public int [] idFood;
	public bool checkCus = false;

	void Awake () {
		instance = this;
	}
	
	void OnEnable () {
		checkCus = false;
	}
}
