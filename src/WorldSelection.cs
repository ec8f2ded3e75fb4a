/*
 * Drives the world selection screen. Start shows a banner and puts world 1 at the front. The Next
 * and Back buttons animate world 1 and world 2 between the front and back slots with DOTween and
 * swap which button is enabled. Play reads the two front flags, stores the chosen world in the
 * static selectedWorld, and runs a coroutine that shows an interstitial and then loads the level
 * selection scene.
 */
using GoogleMobileAds.Api;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;

public class WorldSelection : MonoBehaviour
{

    public GameObject PanelLoading;
    public GameObject img_world1;
    public GameObject img_world2Unlock;
    public GameObject img_world2lock;
    public GameObject btnNext, btnBack, canvas;
    public float animTime;
    /// <summary>
    /// Static so the value survives the scene load and the next scene can read it.
    /// </summary>
    public static string selectedWorld = string.Empty;

    /// <summary>
    /// Exactly one is true at a time, and BtnPlay_Click reads them to know which world is at the
    /// front.
    /// </summary>
    bool isWorld1OnFront, isWorld2OnFront;

    // Use this for initialization
    void Start()
    {
        ConsoliAds.Instance.ShowBanner(0);
        Camera.main.aspect = 1.5f;
        btnBack.GetComponent<Button>().interactable = false;
        isWorld1OnFront = true;
        isWorld2OnFront = false;
        // The unlock state is a string preference that defaults to "false" when absent, so only
        // the exact string "true" unlocks world 2.
        if (PlayerPrefs.GetString("ISWORLD2UNLOCK","false") == "true")
        {
            img_world2lock.SetActive(false);
            img_world2Unlock.SetActive(true);
        }
        else
        {
            img_world2lock.SetActive(true);
            img_world2Unlock.SetActive(false);
        }
        
    }

   

    public void BtnNext_Click()
    {
        img_world1.transform.DOLocalMove(new Vector3(203, -65, 0), animTime).SetEase(Ease.OutElastic);
        img_world1.transform.DOScale(0.6502588f, animTime).SetEase(Ease.OutElastic);
        // Sibling order decides draw order in UI, so index 2 drops world 1 behind the image placed
        // at index 3.
        img_world1.transform.SetSiblingIndex(2);
        SoundManager.instance.Play_BtnClick();

        // Only one of the two world 2 images is active, so the check picks the one that is
        // visible.
        if (PlayerPrefs.GetString("ISWORLD2UNLOCK","false") == "true")
        {
            img_world2Unlock.transform.DOLocalMove(new Vector3(0, -72, 0), animTime).SetEase(Ease.OutElastic);
            img_world2Unlock.transform.DOScale(1, animTime).SetEase(Ease.OutElastic);
            img_world2Unlock.transform.SetSiblingIndex(3);
            isWorld2OnFront = true;
            isWorld1OnFront = false;
        }
        else
        {
            img_world2lock.transform.DOLocalMove(new Vector3(0, -72, 0), animTime).SetEase(Ease.OutElastic);
            img_world2lock.transform.DOScale(1, animTime).SetEase(Ease.OutElastic);
            img_world2lock.transform.SetSiblingIndex(3);
            isWorld2OnFront = true;
            isWorld1OnFront = false;
        }
        // Disabling Next while Back is enabled keeps the slots from being swapped twice in the
        // same direction.
        btnNext.GetComponent<Button>().interactable = false;
        btnBack.GetComponent<Button>().interactable = true;
    }

    public void BtnBack_Click()
    {
        img_world1.transform.DOLocalMove(new Vector3(0, -72, 0), animTime).SetEase(Ease.OutElastic);
        img_world1.transform.DOScale(1, animTime).SetEase(Ease.OutElastic);
        img_world1.transform.SetSiblingIndex(3);
        SoundManager.instance.Play_BtnClick();
        if (PlayerPrefs.GetString("ISWORLD2UNLOCK","false") == "true")
        {
            img_world2Unlock.transform.DOLocalMove(new Vector3(-194, -65, 0), animTime).SetEase(Ease.OutElastic);
            img_world2Unlock.transform.DOScale(0.6502588f, animTime).SetEase(Ease.OutElastic);
            img_world2Unlock.transform.SetSiblingIndex(2);
            isWorld2OnFront = false;
            isWorld1OnFront = true;
        }
        else
        {
            img_world2lock.transform.DOLocalMove(new Vector3(-194, -65, 0), animTime).SetEase(Ease.OutElastic);
            img_world2lock.transform.DOScale(0.6502588f, animTime).SetEase(Ease.OutElastic);
            img_world2lock.transform.SetSiblingIndex(2);
            isWorld2OnFront = false;
            isWorld1OnFront = true;
        }
        
        btnNext.GetComponent<Button>().interactable = true;
        btnBack.GetComponent<Button>().interactable = false;
    }

    public void BtnPlay_Click()
    {
        if (isWorld1OnFront)
        {
            SoundManager.instance.Play_BtnClick();
            selectedWorld = "world1";
            PanelLoading.SetActive(true);
            StartCoroutine(GoToNextScene("Level_Selection"));
        }
        else if (isWorld2OnFront)
        {
            // A locked world 2 at the front makes Play do nothing: no sound, no loading panel, no
            // scene change.
            if (PlayerPrefs.GetString("ISWORLD2UNLOCK","false") == "true")
            {
                SoundManager.instance.Play_BtnClick();
                selectedWorld = "world2";
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("Level_Selection"));
            }
        }
    }

    IEnumerator GoToNextScene(string sceneName)
    {
        ConsoliAds.Instance.ShowInterstitial(1);
        // The three second wait runs on scaled time and gives the interstitial a chance to appear
        // before the scene is replaced.
        yield return new WaitForSeconds(3);
        SceneManager.LoadScene(sceneName);
    }
}
