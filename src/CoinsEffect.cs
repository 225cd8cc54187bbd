using UnityEngine;

/// <summary>
/// The coins left on a counter by a served customer, with the customer's bonus.
/// </summary>
public class CoinsEffect : MonoBehaviour {
	public int bonus;
}
