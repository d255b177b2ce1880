using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using admob;
using Heyzap;
using UnityEngine.Advertisements;
//script for LoadingScreen
public class LoadingScript : MonoBehaviour
{
    /// <summary>
    /// Drops the top banner so only the native banner shows while loading.
    /// </summary>
    void Start()
    {
		//hide banner
		 Admob.Instance().removeBanner("defaultBanner");
		//Chack if level will also load after some[MenuHanlder.IsGamePlayLoad] 
		if (MenuHanlder.IsGamePlayLoad==true)
        {
            StartCoroutine(Handler("GamePlay"));
        }
		//or not
		else if(MenuHanlder.IsGamePlayLoad==false)
        {
			StartCoroutine(Handler("Menu"));
        }

		else
        {
            StartCoroutine(FirstLoading());
        }
    }

    void Update()
    {

    }

	//Very first loading script
    IEnumerator FirstLoading()
    {
		//Show Native Banner 600 x 280
		Admob.Instance().showNativeBannerRelative (new AdSize (600, 280), AdPosition.TOP_CENTER, 0, "ca-app-pub-0000000000000000/0000000000", "Native2");

		//secound wait
		yield return new WaitForSeconds(1);
        SceneManager.LoadScene("Menu");
	}

	//Other Loading script GamePlay or Menu
	IEnumerator Handler(string SceneLoad)
    {

		//Show Native banner
		Admob.Instance().showNativeBannerRelative (new AdSize (600, 280), AdPosition.TOP_CENTER, 0, "ca-app-pub-0000000000000000/0000000000", "Native2");

		//secound wait
		yield return new WaitForSeconds(1);
        SceneManager.LoadScene(SceneLoad);
	}
}
