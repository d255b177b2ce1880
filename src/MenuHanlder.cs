using UnityEngine;
//script of the Menu scene: only what the other scripts read from it
public class MenuHanlder : MonoBehaviour
{
	// Unset at launch, so the loading screen runs its very first loading; true loads GamePlay, false Menu.
	public static bool? IsGamePlayLoad;
	public static bool isMusic = true;
}
