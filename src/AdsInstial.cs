using UnityEngine;
//script that sets up the ads: only what the other scripts read from it
public class AdsInstial : MonoBehaviour
{
	// Raised when a rewarded ad has finished.
	public static bool AdShow;
}
