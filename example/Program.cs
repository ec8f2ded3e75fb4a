// The start: a console program that does Unity's part for the game's scripts, on the engine
// stand-in under stubs/. It builds each scene that the scripts load from the real classes (scene
// files are not written here, and missing art is a blank placeholder), runs frames of game time,
// and reads standard input a line at a time: a button's name presses that button, `pref KEY VALUE`
// saves a value, and in the gameplay scenes `add TAG`, `other TAG`, `served`, `timeend`, `wrong`,
// `win COINS SERVED TOTAL` and `lose COINS SERVED TOTAL` stand in for the gameplay code, which is
// not in this project. After each line it prints the screen.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>Game time run after each line: enough for the 3 s scene waits and the tweens.</summary>
    const float SecondsPerLine = 4f;

    public static void Main()
    {
        Begin("Main_Menue");
        for (var line = ""; line != null; line = Console.ReadLine())
        {
            try
            {
                Handle(line);
            }
            catch (Exception e)
            {
                // As Unity does, an exception in a script is logged and the game goes on.
                Console.WriteLine($"[exception] {e.GetType().Name}: {e.Message}");
            }
            Engine.Run(SecondsPerLine);
            Print();
        }
    }

    /// <summary>Registers the scene loader and loads the first scene.</summary>
    public static void Begin(string scene)
    {
        SceneManager.loader = Build;
        SceneManager.LoadScene(scene);
    }

    public static void Handle(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        var gameplay = SceneManager.GetActiveScene().name.StartsWith("GamePlay");
        var events = EventManager.instance;
        var button = GameObject.Find(words[0])?.GetComponent<Button>();
        if (button != null && words.Length == 1)
            button.Press();
        else if (words[0] == "pref" && words.Length == 3)
        {
            if (int.TryParse(words[2], out var number)) PlayerPrefs.SetInt(words[1], number);
            else PlayerPrefs.SetString(words[1], words[2]);
        }
        else if (gameplay && words[0] == "add" && words.Length == 2)
            events.OnSuccessFullyAddIngredient.Invoke(words[1]);
        else if (gameplay && words[0] == "other" && words.Length == 2)
            events.OnSuccessFullyOtherItem.Invoke(words[1]);
        else if (gameplay && line == "served")
            events.OnCustomerServedSuccessfully.Invoke();
        else if (gameplay && line == "timeend")
            events.OnCustomerTimeEnd.Invoke();
        else if (gameplay && line == "wrong")
            events.OnFailedToAddIngredient.Invoke();
        else if (gameplay && (words[0] == "win" || words[0] == "lose") && words.Length == 4 && words.Skip(1).All(w => int.TryParse(w, out _)))
        {
            var result = UIManager1.instance;
            result.islevelCompleted = words[0] == "win";
            result.earnedCoins = int.Parse(words[1]);
            result.servedCustomer = int.Parse(words[2]);
            result.totalCustomer = int.Parse(words[3]);
            SceneManager.LoadScene("LastScene");
        }
        else
            Console.WriteLine($"'{line}' is not a button of this scene.");
    }

    /// <summary>Builds the named scene as its scene file would: every object that the scripts'
    /// public fields name, wired to them.</summary>
    public static void Build(string scene)
    {
        new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        var sound = new GameObject("SoundManager");
        var sounds = sound.AddComponent<SoundManager>();
        sounds.audioSource = sound.AddComponent<AudioSource>();
        sounds.clip_BtnClick = new AudioClip { name = "btn_click" };
        sounds.clip_LevelComplete = new AudioClip { name = "level_complete" };
        sounds.clip_GameOver = new AudioClip { name = "game_over" };
        sounds.clip_PopupSwish = new AudioClip { name = "popup_swish" };
        var canvas = new GameObject("Canvas");
        var ui = canvas.transform;
        Add("background", ui);
        var loading = Add("PanelLoading", null, active: false);
        var dots = loading.AddComponent<Loading>();
        dots.Dot1 = Add("Dot1", loading.transform, -50, 0, 0);
        dots.Dot2 = Add("Dot2", loading.transform, 0, 0, 0);
        dots.Dot3 = Add("Dot3", loading.transform, 50, 0, 0);

        if (scene == "Main_Menue")
        {
            var menu = canvas.AddComponent<MainMenue>();
            menu.PanelLoading = loading;
            menu.text = Add("text", ui, 0, 120);
            foreach (var name in new[] { "btnPlay", "btnMoreGame", "btnRateus" })
                Button(name, ui, () => menu.Btn_Click(name));
            menu.btnPlay = GameObject.Find("btnPlay");
        }
        else if (scene == "World_Selection")
        {
            var worlds = canvas.AddComponent<WorldSelection>();
            worlds.PanelLoading = loading;
            worlds.canvas = canvas;
            worlds.animTime = 1f;
            // Siblings 1 to 3: world 2's cards wait behind world 1 on the left, at the back slot.
            worlds.img_world2Unlock = Add("img_world2Unlock", ui, -194, -65, 0.6502588f);
            worlds.img_world2lock = Add("img_world2lock", ui, -194, -65, 0.6502588f);
            worlds.img_world1 = Add("img_world1", ui, 0, -72);
            worlds.btnNext = Button("btnNext", ui, worlds.BtnNext_Click);
            worlds.btnBack = Button("btnBack", ui, worlds.BtnBack_Click);
            Button("btnPlay", ui, worlds.BtnPlay_Click);
        }
        else if (scene == "Level_Selection")
        {
            var levels = canvas.AddComponent<World1LevelSelection>();
            levels.PanelLoading = loading;
            levels.imgWorld1Text = Add("imgWorld1Text", ui);
            levels.imgWorld2Text = Add("imgWorld2Text", ui);
            var content = new GameObject("Content", typeof(RectTransform)).transform;
            content.parent = ui;
            levels.scrollContentRect = (RectTransform)content;
            // Every level button is locked in the scene; Start unlocks those that progress allows.
            levels.btnLevelList = Enumerable.Range(1, 50)
                .Select(n => Button("btn" + n, content, () => levels.Btn_Click("btn" + n), false)).ToList();
            Button("btnHome", ui, () => levels.Btn_Click("btnHome"));
        }
        else if (scene == "GamePlay_World1" || scene == "GamePlay_World2")
        {
            new GameObject("EventManager").AddComponent<EventManager>();
            new GameObject("UIManager1").AddComponent<UIManager1>();
            var table = new GameObject("Table").AddComponent<TableIngredient>();
            table.tray = Add("tray", table.gameObject.transform);
            // Prefabs, not shown: they sit under an inactive holder, and TableIngredient copies them.
            var prefabs = Add("Prefabs", null, active: false).transform;
            table.tableIngredientList = new[] { "Bun", "Patty", "Cheese", "Lettuce", "Fries", "Drink" }
                .Select(tag =>
                {
                    var prefab = Add(tag, prefabs);
                    prefab.tag = tag;
                    prefab.AddComponent<SpriteRenderer>();
                    return prefab;
                }).ToList();
        }
        else if (scene == "LastScene")
        {
            var last = canvas.AddComponent<LastScene>();
            last.PanelLoading = loading;
            last.img_popup = Add("img_popup", ui, 0, 0, 0);
            var popup = last.img_popup.transform;
            last.txtLevelCompleted = Add("txtLevelCompleted", popup, 0, 150);
            last.txtGameOver = Add("txtGameOver", popup, 0, 150);
            last.img_coin_customer = Add("img_coin_customer", popup, 0, 0, 0);
            var panel = last.img_coin_customer.transform;
            last.txtEarnedCoins = Add("txtEarnedCoins", panel, 0, 40).AddComponent<Text>();
            last.txtServedCustomer = Add("txtServedCustomer", panel, -40, -40).AddComponent<Text>();
            last.txtTotalCustomer = Add("txtTotalCustomer", panel, 40, -40).AddComponent<Text>();
            foreach (var name in new[] { "btnReplay", "btnHome", "btnNext" })
                Button(name, popup, () => last.Btn_Click(name));
        }
    }

    static GameObject Add(string name, Transform parent, float x = 0, float y = 0, float scale = 1, bool active = true)
    {
        var o = new GameObject(name);
        o.transform.parent = parent;
        o.transform.localPosition = new Vector3(x, y, 0);
        o.transform.localScale = new Vector3(scale, scale, scale);
        o.SetActive(active);
        return o;
    }

    static GameObject Button(string name, Transform parent, UnityAction click, bool interactable = true)
    {
        var button = Add(name, parent).AddComponent<Button>();
        button.onClick.AddListener(click);
        button.interactable = interactable;
        return button.gameObject;
    }

    /// <summary>Prints the scene's name, then every active object with its local position and
    /// scale, and its text, interactable state or sorting order where it has one.</summary>
    static void Print()
    {
        var scene = SceneManager.GetActiveScene();
        Console.WriteLine($"== {scene.name} ==");
        var level = World1LevelSelection.levelInfo;
        if (scene.name.StartsWith("GamePlay"))
            Console.WriteLine($"level {level.LevelNum}: {level.NumOfCustomer} customers, time {level.LevelTime}, " +
                $"{level.NumOfUnLockIngredient} ingredients, {level.NumOfUnLockOtherItem} other items");
        foreach (var root in scene.GetRootGameObjects()) Print(root.transform, "");
        Console.WriteLine();
    }

    static void Print(Transform t, string indent)
    {
        var o = t.gameObject;
        if (!o.activeSelf) return;
        var text = o.GetComponent<Text>();
        var button = o.GetComponent<Button>();
        var sprite = o.GetComponent<SpriteRenderer>();
        Console.WriteLine($"{indent}{o.name} at {t.localPosition} scale {t.localScale}"
            + (text != null ? $" text \"{text.text}\"" : "")
            + (button != null ? (button.interactable ? " interactable" : " not interactable") : "")
            + (sprite != null ? $" sorting order {sprite.sortingOrder}" : ""));
        foreach (Transform child in t) Print(child, indent + "  ");
    }
}
