/*
 * Shows the end-of-level screen. Start reads the results from UIManager1.instance, so that object
 * must exist when this scene starts. It picks the "level completed" or "game over" heading, fills
 * in the coin and customer counts, and animates the popup in. Btn_Click then maps a button name to
 * a scene, and GoToNextScene shows an interstitial, waits three seconds and loads that scene.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LastScene : MonoBehaviour
{
    public GameObject PanelLoading;
    public GameObject img_popup;
    public GameObject img_coin_customer;

    public GameObject txtGameOver;
    public GameObject txtLevelCompleted;

    public Text txtEarnedCoins;
    public Text txtServedCustomer;
    public Text txtTotalCustomer;

    void Start ()
    {
		// Forces a 3:2 width-to-height ratio on the main camera, whatever the shape of the screen.
		Camera.main.aspect = 1.5f;

        ConsoliAds.Instance.ShowBanner (0);
        if(UIManager1.instance.islevelCompleted)
        {
			SoundManager.instance.Play_LevelComplete ();
            txtLevelCompleted.SetActive(true);
            txtGameOver.SetActive(false);
            ConsoliAds.Instance.ShowInterstitial (3);
        }
        else
        {
			SoundManager.instance.Play_GameOver ();
            txtLevelCompleted.SetActive(false);
            txtGameOver.SetActive(true);
            ConsoliAds.Instance.ShowInterstitial (3);
        }

        txtEarnedCoins.text         = UIManager1.instance.earnedCoins.ToString ();
        txtServedCustomer.text      = UIManager1.instance.servedCustomer.ToString ();
        txtTotalCustomer.text       = UIManager1.instance.totalCustomer.ToString ();

        // Integer division by 10 gives 0 for values 0 through 9, and those values get a leading
        // zero, so 7 becomes "07" while 12 stays "12".
        if (int.Parse (txtEarnedCoins.text) / 10 == 0)
        {
            txtEarnedCoins.text     = '0' + txtEarnedCoins.text;
        }

        if (int.Parse (txtServedCustomer.text) / 10 == 0)
        {
            txtServedCustomer.text  = '0' + txtServedCustomer.text;
        }

        if (int.Parse (txtTotalCustomer.text) / 10 == 0)
        {
            txtTotalCustomer.text   = '0' + txtTotalCustomer.text;
        }
        

		// The coin/customer panel only starts growing once the popup has finished its 0.5 s scale
		// to full size, so the two appear one after the other.
		img_popup.transform.DOScale (new Vector3 (1.0f, 1.0f, 1.0f), 0.5f).SetEase (Ease.InOutQuart).OnComplete (() =>
		{
				SoundManager.instance.Play_PopupSwish ();
				img_coin_customer.transform.DOScale (new Vector3 (1.0f, 1.0f, 1.0f), 0.5f).SetEase (Ease.InOutQuart);
		});
    }

    /// <summary>
    /// A name that matches none of the three buttons only plays the click sound.
    /// </summary>
    public void Btn_Click(string btn)
	{
		SoundManager.instance.Play_BtnClick ();
		if(btn.Equals("btnReplay"))
		{         
            // Any selected world other than "world1" replays GamePlay_World2.
            if(WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive (true);
                StartCoroutine (GoToNextScene ("GamePlay_World1"));
            }
            else
            {
                PanelLoading.SetActive (true);
                StartCoroutine (GoToNextScene ("GamePlay_World2"));
            }
		}
        else if(btn.Equals("btnHome"))
        {
            PanelLoading.SetActive (true);
            StartCoroutine (GoToNextScene ("Main_Menue"));
        }
        else if(btn.Equals("btnNext"))
        {
            PanelLoading.SetActive (true);
            StartCoroutine (GoToNextScene ("Level_Selection"));
        }
	}

	IEnumerator GoToNextScene(string sceneName)
	{
        ConsoliAds.Instance.ShowInterstitial (1);
		// WaitForSeconds runs on scaled time, so the load is held back while Time.timeScale is 0.
		yield return new WaitForSeconds (3f);
        SceneManager.LoadScene (sceneName);
	}
}
