using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An order card on a customer's banner, one image for each dish slot.
/// </summary>
public class MenuOrder : MonoBehaviour {
	public Image[] listFood;

	/// <summary>
	/// Marks as served the first slot still shown that holds this dish. The customer's idFood
	/// tells which slot holds it.
	/// </summary>
	public void SetDone (int idFood) {
		int[] order = GetComponentInParent<PlayerController> ().idFood;
		for (int i = 0; i < listFood.Length; i++) {
			if (order [i] == idFood && listFood [i].enabled) {
				listFood [i].enabled = false;
				return;
			}
		}
	}
}
