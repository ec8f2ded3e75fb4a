/*
 * Runs the main menu. Start shows a banner, fixes the camera aspect and pulses the title text.
 * Btn_Click either opens store pages or, for the play button, shows an interstitial, waits three
 * seconds and loads World_Selection.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

using DG.Tweening;


public class MainMenue : MonoBehaviour {

    public GameObject btnPlay;
    public GameObject text;
	public GameObject PanelLoading;

	// Use this for initialization
	void Start ()
    {
        ConsoliAds.Instance.ShowBanner (0);
        Camera.main.aspect = 1.5f;
        // A loop count of -1 repeats forever, and Yoyo makes the text shrink to 0.97 over 0.5 s
        // and grow back over the next 0.5 s.
        text.transform.DOScale (0.97f, 0.5f).SetLoops (-1, LoopType.Yoyo);
	}
	
	public void Btn_Click(string btn)
	{
		// Each name is checked on its own, and an unrecognised name does nothing, not even play
		// the click sound.
		if (btn == "btnPlay")
        {
            SoundManager.instance.Play_BtnClick ();
			PanelLoading.SetActive (true);
			StartCoroutine (GoToNextScene ());
		}

		if (btn == "btnMoreGame")
        {
            SoundManager.instance.Play_BtnClick ();
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
		}

		if (btn == "btnRateus")
		{
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.cookinggame");
            SoundManager.instance.Play_BtnClick ();
		}
	}

	IEnumerator GoToNextScene()
	{
        ConsoliAds.Instance.ShowInterstitial (0);
		yield return new WaitForSeconds (3f);
        SceneManager.LoadScene ("World_Selection");
	}
}
