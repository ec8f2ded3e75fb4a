/*
 * Drives a level-select screen shared by two worlds. On start it requests a banner ad and fixes
 * the camera aspect. It then shows the heading for the world held in WorldSelection.selectedWorld,
 * enables the level buttons that PlayerPrefs records as unlocked, and scrolls the list to the band
 * holding the newest unlock. A button click passes its name string to Btn_Click, which fills the
 * static levelInfo with the level's number, customer count, time limit and unlock counts, then
 * shows the loading panel and starts GoToNextScene. That coroutine requests an interstitial, waits
 * three seconds and loads the main menu or the current world's gameplay scene. Start must run
 * before any level click, because levels 4 to 50 read _perCustomerTime, which Start sets.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

/// <summary>
/// The world choice is not stored here but read each time from WorldSelection.selectedWorld. Every
/// world branch compares against "world1" and treats any other value, null included, as the second
/// world.
/// </summary>
public class World1LevelSelection : MonoBehaviour
{
    /// <summary>
    /// Level buttons in level order, so index 0 is level 1. SettingLockUnLockBtns enables the first
    /// N entries, where N is the saved unlock count, so the list must hold at least as many buttons
    /// as the highest count ever saved. Buttons past N keep whatever state the scene gives them.
    /// </summary>
    public List<GameObject> btnLevelList;
    /// <summary>
    /// Activated just before each scene change is queued; nothing here hides it again, since the
    /// scene is replaced afterwards.
    /// </summary>
    public GameObject PanelLoading;
    /// <summary>
    /// Heading images; Start activates exactly one of this one and imgWorld2Text, depending on the
    /// world string.
    /// </summary>
    public GameObject imgWorld1Text;
    public GameObject imgWorld2Text;
    /// <summary>
    /// Seconds of level time per customer for levels 4 and above. Start sets it to 10; until then
    /// it holds the int default of 0.
    /// </summary>
    int _perCustomerTime;

    /// <summary>
    /// Static, so the values written by Btn_Click outlive this scene when LoadScene replaces it.
    /// Each level click overwrites all five fields it sets, so none of them carries over from an
    /// earlier selection.
    /// </summary>
    public static LevelInfo levelInfo = new LevelInfo();
    /// <summary>
    /// Content of the level scroll view; only its local y is changed, with x and z copied back from
    /// its current position.
    /// </summary>
    public RectTransform scrollContentRect;



    // Start is called before the first frame update
    void Start()
    {
        // Requests the banner as soon as the scene starts; the interstitial in GoToNextScene is
        // requested with a different argument, 2.
        ConsoliAds.Instance.ShowBanner(0);
        // Forces the main camera's projection to a 3:2 width-to-height ratio whatever the screen
        // shape.
        Camera.main.aspect = 1.5f;
        // Levels 4 to 50 multiply by this value, e.g. level 10 gets 50 customers × 10 = 500.
        _perCustomerTime = 10;

        // Any string other than "world1" shows the second heading.
        if (WorldSelection.selectedWorld == "world1")
        {
            imgWorld1Text.SetActive(true);
            imgWorld2Text.SetActive(false);

        }
        else
        {
            imgWorld1Text.SetActive(false);
            imgWorld2Text.SetActive(true);
        }
        // Button unlocking and scroll position depend on the world too; that method reads
        // selectedWorld again rather than taking a parameter.
        SettingLockUnLockBtns();

    }

    /// <summary>
    /// Unlocks buttons and scrolls the list for the current world. Both branches are identical
    /// except for the PlayerPrefs key, UNLOCK_LEVELS_WORLD1 or UNLOCK_LEVELS_WORLD2, so a change to
    /// one branch needs the same change in the other. A missing key reads as 1, so with nothing
    /// saved only level 1 is enabled.
    /// </summary>
    void SettingLockUnLockBtns()
    {
        if (WorldSelection.selectedWorld == "world1")
        {
            // Example: a saved value of 5 enables the buttons at indexes 0 to 4, i.e. levels 1 to
            // 5. A value of 0 or less enables none, and one larger than btnLevelList.Count throws
            // once the loop indexes past the end.
            int unLockCount = PlayerPrefs.GetInt("UNLOCK_LEVELS_WORLD1", 1);
            for (int i = 0; i < unLockCount; i++)
            {
                GameObject btn = btnLevelList[i];
                // Making the button interactable lets it receive clicks and so reach Btn_Click.
                btn.GetComponent<Button>().interactable = true;
                // Switches the unlocked button to Animator-driven state transitions in place of
                // the transition it had in the scene.
                btn.GetComponent<Button>().transition = Selectable.Transition.Animation;
            }
            // The saved count picks one of three fixed scroll positions. Counts 1 to 18 put the
            // content at y 0 and 19 to 36 at about 422.39. Anything else gets about 863.28: 37 and
            // up, and also 0 or negative values, which match neither range. For example, a count
            // of 20 lands in the middle band. PlayerPrefs is read again for each comparison, but
            // nothing writes the key in between, so it equals unLockCount.
            if (PlayerPrefs.GetInt("UNLOCK_LEVELS_WORLD1", 1) >= 1 && PlayerPrefs.GetInt("UNLOCK_LEVELS_WORLD1", 1) <= 18)
            {
                // Keeps the list at its top position for the first band.
                scrollContentRect.localPosition = new Vector3(scrollContentRect.localPosition.x, 0f, scrollContentRect.localPosition.z);

            }
            else if (PlayerPrefs.GetInt("UNLOCK_LEVELS_WORLD1", 1) >= 19 && PlayerPrefs.GetInt("UNLOCK_LEVELS_WORLD1", 1) <= 36)
            {
                // The y value is written as a difference of two constants and evaluates to
                // 422.3869.
                scrollContentRect.localPosition = new Vector3(scrollContentRect.localPosition.x, (1418.5f - 996.1131f), scrollContentRect.localPosition.z);
            }
            else
            {
                // Evaluates to 863.2781; this branch is also reached for counts below 1.
                scrollContentRect.localPosition = new Vector3(scrollContentRect.localPosition.x, ( 2240.0f - 1376.7219f), scrollContentRect.localPosition.z);
            }
        }
        else
        {
            // Same steps as the first-world branch, reading the second world's key with the same
            // default of 1.
            int unLockCount = PlayerPrefs.GetInt("UNLOCK_LEVELS_WORLD2", 1);
            for (int i = 0; i < unLockCount; i++)
            {
                GameObject btn = btnLevelList[i];
                btn.GetComponent<Button>().interactable = true;
                btn.GetComponent<Button>().transition = Selectable.Transition.Animation;
            }
            // Same three bands and offsets as the first world; both worlds share one button list
            // and one scroll content.
            if (PlayerPrefs.GetInt("UNLOCK_LEVELS_WORLD2", 1) >= 1 && PlayerPrefs.GetInt("UNLOCK_LEVELS_WORLD2", 1) <= 18)
            {
                scrollContentRect.localPosition = new Vector3(scrollContentRect.localPosition.x, 0f, scrollContentRect.localPosition.z);

            }
            else if (PlayerPrefs.GetInt("UNLOCK_LEVELS_WORLD2", 1) >= 19 && PlayerPrefs.GetInt("UNLOCK_LEVELS_WORLD2", 1) <= 36)
            {
                scrollContentRect.localPosition = new Vector3(scrollContentRect.localPosition.x, (1418.5f - 996.1131f), scrollContentRect.localPosition.z);
            }
            else
            {
                scrollContentRect.localPosition = new Vector3(scrollContentRect.localPosition.x, (2240.0f - 1376.7219f), scrollContentRect.localPosition.z);
            }
        }


    }
    /// <summary>
    /// Handles every button on this screen, keyed by a name string set on the button's click event.
    /// "btnHome" loads the main menu, "btn1" to "btn50" set up that level and load the world's
    /// gameplay scene, and any other string only plays the click sound. btn must not be null, since
    /// Equals is called on it. Every level branch follows one rule set: customers = level × 5, and
    /// time = customers × 20 for levels 1 to 3 or customers × _perCustomerTime (10) from level 4.
    /// Ingredient and other-item counts step up every few levels.
    /// </summary>
    public void Btn_Click(string btn)
    {
        // Plays before any branch is tested, so it also plays for unrecognised names.
        SoundManager.instance.Play_BtnClick();
        // This is a separate if, not part of the else-if chain below. After the home branch the
        // level chain is still tested, but it matches nothing for "btnHome", so only one coroutine
        // starts.
        if (btn.Equals("btnHome"))
        {

            // The panel appears at once, while the coroutine spends three seconds on the
            // interstitial and the wait.
            PanelLoading.SetActive(true);
            StartCoroutine(GoToNextScene("Main_Menue"));

        }

        if (btn.Equals("btn1"))
        {
            // Level 1 example: 1 × 5 = 5 customers and 20 × 5 = 100 time units.
            levelInfo.LevelNum = 1;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //5
            // Levels 1 to 3 use a literal 20 per customer rather than _perCustomerTime, so they do
            // not depend on Start having run.
            levelInfo.LevelTime = 20 * levelInfo.NumOfCustomer;
            // Ingredient unlock count: 6 for levels 1 to 4, then one more at each of levels 5, 10,
            // 15 and so on, up to 16 at level 50.
            levelInfo.NumOfUnLockIngredient = 6;
            // Other-item unlock count: 2 for levels 1 to 20, 3 for levels 21 to 40, and 4 for
            // levels 41 to 50.
            levelInfo.NumOfUnLockOtherItem = 2;
            // The level fields are the same for both worlds; only the target scene name differs.
            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                // Any world other than "world1" loads the second gameplay scene.
                StartCoroutine(GoToNextScene("GamePlay_World2"));

            }

        }
        else if (btn.Equals("btn2"))
        {
            levelInfo.LevelNum = 2;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //10
            levelInfo.LevelTime = 20 * levelInfo.NumOfCustomer; //200
            levelInfo.NumOfUnLockIngredient = 6;
            levelInfo.NumOfUnLockOtherItem = 2;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);

                StartCoroutine(GoToNextScene("GamePlay_World2"));

            }
        }
        else if (btn.Equals("btn3"))
        {
            levelInfo.LevelNum = 3;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //15
            // 15 customers × 20 = 300, the longest time of the first four levels.
            levelInfo.LevelTime = 20 * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 6;
            levelInfo.NumOfUnLockOtherItem = 2;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));

            }

        }
        else if (btn.Equals("btn4"))
        {
            levelInfo.LevelNum = 4;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //20
            // First level using _perCustomerTime: 20 customers × 10 gives the same time as level 2
            // and less than level 3's 300, because the rate drops from 20 to 10 per customer here.
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer; // 200
            levelInfo.NumOfUnLockIngredient = 6;
            levelInfo.NumOfUnLockOtherItem = 2;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));

            }

        }
        else if (btn.Equals("btn5"))
        {
            levelInfo.LevelNum = 5;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //25
            // 25 customers × 10 = 250.
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            // Level 5 is the first with 7 ingredients; the count stays at 7 through level 9.
            levelInfo.NumOfUnLockIngredient = 7;
            levelInfo.NumOfUnLockOtherItem = 2;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));

            }

        }
        else if (btn.Equals("btn6"))
        {
            levelInfo.LevelNum = 6;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //30
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 7;
            levelInfo.NumOfUnLockOtherItem = 2;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));

            }
        }
        else if (btn.Equals("btn7"))
        {
            levelInfo.LevelNum = 7;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //35
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 7;
            levelInfo.NumOfUnLockOtherItem = 2;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));

            }

        }
        else if (btn.Equals("btn8"))
        {
            levelInfo.LevelNum = 8;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //40
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 7;
            levelInfo.NumOfUnLockOtherItem = 2;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));

            }

        }
        else if (btn.Equals("btn9"))
        {
            levelInfo.LevelNum = 9;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //45
            // Level 9 is the last with 7 ingredients; its time is 45 × 10 = 450.
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 7;
            levelInfo.NumOfUnLockOtherItem = 2;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));

            }

        }
        else if (btn.Equals("btn10"))
        {
            levelInfo.LevelNum = 10;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //50
            // Level 10 time is 50 × 10 = 500.
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            // 8 ingredients for levels 10 to 14.
            levelInfo.NumOfUnLockIngredient = 8;
            levelInfo.NumOfUnLockOtherItem = 2;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));

            }

        }
        else if (btn.Equals("btn11"))
        {
            levelInfo.LevelNum = 11;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //55
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 8;
            levelInfo.NumOfUnLockOtherItem = 2;



            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));

            }

        }
        else if (btn.Equals("btn12"))
        {
            levelInfo.LevelNum = 12;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //60
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 8;
            levelInfo.NumOfUnLockOtherItem = 2;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));

            }

        }
        else if (btn.Equals("btn13"))
        {
            levelInfo.LevelNum = 13;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //65
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 8;
            levelInfo.NumOfUnLockOtherItem = 2;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));

            }

        }
        else if (btn.Equals("btn14"))
        {
            levelInfo.LevelNum = 14;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //70
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 8;
            levelInfo.NumOfUnLockOtherItem = 2;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));

            }

        }
        else if (btn.Equals("btn15"))
        {
            levelInfo.LevelNum = 15;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //75
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            // 9 ingredients for levels 15 to 19.
            levelInfo.NumOfUnLockIngredient = 9;
            levelInfo.NumOfUnLockOtherItem = 2;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));

            }

        }
        else if (btn.Equals("btn16"))
        {
            levelInfo.LevelNum = 16;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //80
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 9;
            levelInfo.NumOfUnLockOtherItem = 2;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));

            }


        }
        else if (btn.Equals("btn17"))
        {
            levelInfo.LevelNum = 17;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //85
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 9;
            levelInfo.NumOfUnLockOtherItem = 2;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);

                StartCoroutine(GoToNextScene("GamePlay_World1"));
            }
            else
            {
                PanelLoading.SetActive(true);

                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }

        }
        else if (btn.Equals("btn18"))
        {
            levelInfo.LevelNum = 18;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //90
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 9;
            levelInfo.NumOfUnLockOtherItem = 2;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));

            }
        }
        else if (btn.Equals("btn19"))
        {
            levelInfo.LevelNum = 19;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //95
            // Level 19 also matches the lowest unlock count, 19, that moves the list to the middle
            // scroll band in SettingLockUnLockBtns.
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 9;
            levelInfo.NumOfUnLockOtherItem = 2;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));

            }
        }
        else if (btn.Equals("btn20"))
        {
            levelInfo.LevelNum = 20;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //100
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            // 10 ingredients for levels 20 to 24; level 20 is the last with 2 other items.
            levelInfo.NumOfUnLockIngredient = 10;
            levelInfo.NumOfUnLockOtherItem = 2;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));

            }

        }
        else if (btn.Equals("btn21"))
        {
            levelInfo.LevelNum = 21;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //105
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 10;
            // Other items rise to 3 here at level 21 and stay there through level 40.
            levelInfo.NumOfUnLockOtherItem = 3;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }
        }
        else if (btn.Equals("btn22"))
        {
            levelInfo.LevelNum = 22;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //110
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 10;
            levelInfo.NumOfUnLockOtherItem = 3;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }
        }
        else if (btn.Equals("btn23"))
        {
            levelInfo.LevelNum = 23;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //115
            // Levels 22 to 24 keep level 21's unlock counts; only number, customers and time
            // change, e.g. 115 × 10 = 1150 here.
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 10;
            levelInfo.NumOfUnLockOtherItem = 3;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }
        }
        else if (btn.Equals("btn24"))
        {
            levelInfo.LevelNum = 24;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //120
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 10;
            levelInfo.NumOfUnLockOtherItem = 3;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }

        }
        else if (btn.Equals("btn25"))
        {
            levelInfo.LevelNum = 25;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //125
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            // 11 ingredients for levels 25 to 29.
            levelInfo.NumOfUnLockIngredient = 11;
            levelInfo.NumOfUnLockOtherItem = 3;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }
        }
        else if (btn.Equals("btn26"))
        {
            levelInfo.LevelNum = 26;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //130
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 11;
            levelInfo.NumOfUnLockOtherItem = 3;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }
        }
        else if (btn.Equals("btn27"))
        {
            levelInfo.LevelNum = 27;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //135
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 11;
            levelInfo.NumOfUnLockOtherItem = 3;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }
        }
        else if (btn.Equals("btn28"))
        {
            levelInfo.LevelNum = 28;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //140
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 11;
            levelInfo.NumOfUnLockOtherItem = 3;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }


        }
        else if (btn.Equals("btn29"))
        {
            levelInfo.LevelNum = 29;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //145
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 11;
            levelInfo.NumOfUnLockOtherItem = 3;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }



        }
        else if (btn.Equals("btn30"))
        {
            levelInfo.LevelNum = 30;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //150
            // Level 30 time is 150 × 10 = 1500.
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            // 12 ingredients for levels 30 to 34.
            levelInfo.NumOfUnLockIngredient = 12;
            levelInfo.NumOfUnLockOtherItem = 3;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }
        }
        else if (btn.Equals("btn31"))
        {
            levelInfo.LevelNum = 31;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //155
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 12;
            levelInfo.NumOfUnLockOtherItem = 3;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }


        }
        else if (btn.Equals("btn32"))
        {
            levelInfo.LevelNum = 32;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //160
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 12;
            levelInfo.NumOfUnLockOtherItem = 3;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }



        }
        else if (btn.Equals("btn33"))
        {
            levelInfo.LevelNum = 33;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //165
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 12;
            levelInfo.NumOfUnLockOtherItem = 3;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }

        }
        else if (btn.Equals("btn34"))
        {
            levelInfo.LevelNum = 34;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //170
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 12;
            levelInfo.NumOfUnLockOtherItem = 3;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }


        }
        else if (btn.Equals("btn35"))
        {
            levelInfo.LevelNum = 35;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //175
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            // 13 ingredients for levels 35 to 39.
            levelInfo.NumOfUnLockIngredient = 13;
            levelInfo.NumOfUnLockOtherItem = 3;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }

        }
        else if (btn.Equals("btn36"))
        {
            levelInfo.LevelNum = 36;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //180
            // Level 36 is the last in the middle scroll band; an unlock count of 37 moves the list
            // to the third offset.
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 13;
            levelInfo.NumOfUnLockOtherItem = 3;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }

        }
        else if (btn.Equals("btn37"))
        {
            levelInfo.LevelNum = 37;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //185
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 13;
            levelInfo.NumOfUnLockOtherItem = 3;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }


        }
        else if (btn.Equals("btn38"))
        {
            levelInfo.LevelNum = 38;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //190
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 13;
            levelInfo.NumOfUnLockOtherItem = 3;

            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }


        }
        else if (btn.Equals("btn39"))
        {
            levelInfo.LevelNum = 39;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //195
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 13;
            levelInfo.NumOfUnLockOtherItem = 3;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }

        }
        else if (btn.Equals("btn40"))
        {
            levelInfo.LevelNum = 40;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //200
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            // 14 ingredients for levels 40 to 44; level 40 is the last with 3 other items.
            levelInfo.NumOfUnLockIngredient = 14;
            levelInfo.NumOfUnLockOtherItem = 3;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }

        }
        else if (btn.Equals("btn41"))
        {
            levelInfo.LevelNum = 41;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //205
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 14;
            // 4 other items from level 41 through 50.
            levelInfo.NumOfUnLockOtherItem = 4;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }


        }
        else if (btn.Equals("btn42"))
        {
            levelInfo.LevelNum = 42;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //210
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 14;
            // Levels 42 to 44 keep level 41's unlock counts; only number, customers and time
            // change.
            levelInfo.NumOfUnLockOtherItem = 4;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }

        }
        else if (btn.Equals("btn43"))
        {
            levelInfo.LevelNum = 43;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //215
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 14;
            levelInfo.NumOfUnLockOtherItem = 4;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }


        }
        else if (btn.Equals("btn44"))
        {
            levelInfo.LevelNum = 44;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //220
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 14;
            levelInfo.NumOfUnLockOtherItem = 4;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }

        }
        else if (btn.Equals("btn45"))
        {
            levelInfo.LevelNum = 45;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //225
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            // 15 ingredients for levels 45 to 49.
            levelInfo.NumOfUnLockIngredient = 15;
            levelInfo.NumOfUnLockOtherItem = 4;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }

        }
        else if (btn.Equals("btn46"))
        {
            levelInfo.LevelNum = 46;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //230
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 15;
            levelInfo.NumOfUnLockOtherItem = 4;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }

        }
        else if (btn.Equals("btn47"))
        {
            levelInfo.LevelNum = 47;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //235
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 15;
            levelInfo.NumOfUnLockOtherItem = 4;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }

        }
        else if (btn.Equals("btn48"))
        {
            levelInfo.LevelNum = 48;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //240
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 15;
            levelInfo.NumOfUnLockOtherItem = 4;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }

        }
        else if (btn.Equals("btn49"))
        {
            levelInfo.LevelNum = 49;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //245
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            levelInfo.NumOfUnLockIngredient = 15;
            levelInfo.NumOfUnLockOtherItem = 4;


            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));

            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }

        }
        else if (btn.Equals("btn50"))
        {
            levelInfo.LevelNum = 50;
            levelInfo.NumOfCustomer = levelInfo.LevelNum * 5; //250
            // The largest time in the chain: 250 customers × 10 = 2500.
            levelInfo.LevelTime = _perCustomerTime * levelInfo.NumOfCustomer;
            // 16 ingredients, reached only at level 50.
            levelInfo.NumOfUnLockIngredient = 16;
            levelInfo.NumOfUnLockOtherItem = 4;


            // After this branch the chain ends, so a name such as "btn51" matches nothing and
            // loads no scene.
            if (WorldSelection.selectedWorld == "world1")
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World1"));


            }
            else
            {
                PanelLoading.SetActive(true);
                StartCoroutine(GoToNextScene("GamePlay_World2"));
            }

        }


    }

    /// <summary>
    /// Used by every scene-changing branch of Btn_Click. It loads sceneName by name, so each name
    /// passed in must be a scene included in the build.
    /// </summary>
    IEnumerator GoToNextScene(string sceneName)
    {
        // The interstitial is requested before the wait begins, with argument 2 where Start's
        // banner uses 0.
        ConsoliAds.Instance.ShowInterstitial(2);
        // WaitForSeconds counts scaled time, so this is three seconds of game time; with
        // Time.timeScale at 0 it would not finish.
        yield return new WaitForSeconds(3);
        // A single-mode load destroys this scene and this component, while the static levelInfo
        // keeps the chosen level's values.
        SceneManager.LoadScene(sceneName);
    }
}
