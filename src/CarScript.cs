using UnityEngine;
//script on the car: only what the other scripts read from it
public class CarScript : MonoBehaviour
{
	// The checkpoint the car last passed; 0 when none.
	public static int counter;
}
