/*
 * Shows one of two promotional banners a few seconds after the scene starts, and hides them when a
 * button calls baner_close. Start counts down a saved value and, when First_run is 1 and the count
 * is zero, starts a coroutine that tests connectivity by downloading a page. baner_close marks the
 * used banner, adds 1000 to saved pl_m and resets the count to 5.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

public class add_baner : MonoBehaviour {

	public GameObject baner_1;
	public GameObject baner_2;
	int temp_close;
	int active_game_baner_1;
	int active_game_baner_2;
	int money;

	// Use this for initialization
	void Start () {

		active_game_baner_1 = PlayerPrefs.GetInt ("active_game_baner_1_0");
		active_game_baner_2 = PlayerPrefs.GetInt ("active_game_baner_2_0");

		// After a close sets 5, the next starts see 4, 3, 2, 1 and show nothing; the fifth reaches
		// 0 and may show a banner.
		temp_close = PlayerPrefs.GetInt ("temp_close");
		if (temp_close > 0) {
			temp_close--;
			PlayerPrefs.SetInt ("temp_close", temp_close);

		}


		if(PlayerPrefs.GetInt ("First_run")==1 &&temp_close <= 0  ){

			StartCoroutine( wwwGETUrl());

		}

	}



	IEnumerator wwwGETUrl()
	{
		yield return new WaitForSeconds(3.0f);
		string url = "http://www.google.com";


		WWW www = new WWW(url);
		// Wait for download to complete 
		yield return www;
				if (www.isDone && www.bytesDownloaded > 0 && PlayerPrefs.GetInt ("First_run")==1)
				{
			

					if (Application.systemLanguage != SystemLanguage.Russian) 
					{
						// Outside Russian, banner 2 is offered first and banner 1 only once banner
						// 2 is marked used; in Russian only banner 1 is offered.
						if (active_game_baner_2 == 0)
						{
							baner_2.SetActive(true);
						}
						else
						{
						if (active_game_baner_1 == 0)
						{
							baner_1.SetActive(true);
						}

						}
					}
					else

					{
						
						if (active_game_baner_1 == 0)
						{
							baner_1.SetActive(true);
						}
					}


		}
	}

	// Update is called once per frame
	void Update () {
		
	}
	public void baner_close(int id_button)
	{
		money = PlayerPrefs.GetInt ("pl_m");
		// Id 0 closes both banners with no reward; ids 1 and 2 also open a store page.
		if (id_button == 0) 
		{

			temp_close = 5;
			PlayerPrefs.SetInt ("temp_close", temp_close);
			baner_1.SetActive(false);
			baner_2.SetActive(false);
		}
		if (id_button == 1) 
		{

			Application.OpenURL("market://details?id=com.TelvoVio.BCL");
			PlayerPrefs.SetInt ("active_game_baner_1_0",1);
			baner_1.SetActive(false);
			money+=1000;
			PlayerPrefs.SetInt ("pl_m", money);
			temp_close = 5;
			PlayerPrefs.SetInt ("temp_close", temp_close);

		}
		if (id_button == 2) 
		{


			Application.OpenURL("market://details?id=com.TelvoVio.BCL");
			PlayerPrefs.SetInt ("active_game_baner_2_0",1);

			baner_2.SetActive(false);
			money+=1000;
			PlayerPrefs.SetInt ("pl_m", money);
			temp_close = 5;
			PlayerPrefs.SetInt ("temp_close", temp_close);

		}

	}

}
