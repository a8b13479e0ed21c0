// The host's scene and prefab tables: each scene the game loads is built here (this file: the
// start and the menus; the other parts of Scenes: the other scenes), with the project's scripts on
// the objects they look up and the inspector fields and On Click entries that the scene sets.
// Objects a script finds and that no scene names are made blank by the engine stand-in.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        // Each part of this class adds its scenes and prefabs with Scene(...) and Prefab(...) in a
        // static field, so that every part's entries are in before the first scene loads.
        private static Dictionary<string, Action> table;
        private static Dictionary<string, Func<GameObject>> prefabs;

        private static readonly bool menus = Scene("Opening", Opening) && Scene("Name_Entry", NameEntry)
            && Scene("MainMenu", MainMenu) && Prefab("Prefab/NameEntry", NameEntryPanel);

        internal static bool Scene(string name, Action build)
        {
            (table ??= new Dictionary<string, Action>())[name] = build;
            return true;
        }

        internal static bool Prefab(string path, Func<GameObject> build)
        {
            (prefabs ??= new Dictionary<string, Func<GameObject>>())[path] = build;
            return true;
        }

        public static void Build(string scene)
        {
            if (table.TryGetValue(scene, out Action build)) build();
        }

        /// <summary>What Resources.Load("Prefab/...") returns: built once, as an asset kept out of
        /// the scene, with the components and children that the scripts read on it.</summary>
        public static UnityEngine.Object BuildPrefab(string path)
        {
            return prefabs.TryGetValue(path, out Func<GameObject> build) ? Engine.BuildAsset(build) : null;
        }

        // ---- helpers ---------------------------------------------------------------------------

        internal static GameObject Obj(string path) { return GameObject.Find(path); }

        internal static T Add<T>(string path) where T : Component { return Obj(path).AddComponent<T>(); }

        internal static GameObject Hidden(string path)
        {
            GameObject go = Obj(path);
            go.SetActive(false);
            return go;
        }

        internal static Sprite Art(string folder, int index) { return Resources.LoadAll<Sprite>(folder)[index]; }

        /// <summary>A button whose On Click entry calls method on target.</summary>
        internal static Button Click(string path, Component target, string method)
        {
            Button button = Obj(path).GetComponent<Button>();
            button.onClick.AddPersistentListener(target, method);
            return button;
        }

        /// <summary>A SelectorButton showing sprite, whose On Click entry calls method.</summary>
        internal static Button Selector(string path, string method, Sprite sprite)
        {
            GameObject go = Obj(path);
            go.GetComponent<Image>().sprite = sprite;
            return Click(path, go.AddComponent<SelectorButton>(), method);
        }

        // ---- Opening: the logo splash and the persistent GameMaster ------------------------------

        private static void Opening()
        {
            GameObject master = Obj("/GameMaster");
            master.AddComponent<DebugFlagManager>();
            master.AddComponent<SaveManager>();
            master.AddComponent<LanguageList>();
            master.AddComponent<SceneController>();
            master.AddComponent<LevelDesign>();
            master.AddComponent<AudioManager>();
            master.AddComponent<AdManager>();
            master.AddComponent<FireBaseAnalyticsManager>();
            master.AddComponent<RankingManagerOnline>();
            PlatformButtonManager quit = master.AddComponent<PlatformButtonManager>();
            master.AddComponent<SignIn>();
            Obj("/GameMaster/CanvasQuit/Yes").GetComponent<Image>().sprite = Art("UI/Common/", GameManager.YesNO);
            Obj("/GameMaster/CanvasQuit/No").GetComponent<Image>().sprite = Art("UI/Common/", GameManager.NoNO);
            Click("/GameMaster/CanvasQuit/Yes", quit, "YesQuit");
            Click("/GameMaster/CanvasQuit/No", quit, "NoQuit");
            Hidden("/GameMaster/CanvasQuit");
            foreach (string sdk in new[] { "/AdfurikunUtility", "/AdfurikunMovieRewardUtility" })
                UnityEngine.Object.DontDestroyOnLoad(Obj(sdk));

            Opening logo = Add<Opening>("/Canvas");
            logo.Cyretra = new Sprite { name = "Cyretra" };
            logo.Jalvaro = new Sprite { name = "Jalvaro" };
            logo.Escapee = new Sprite { name = "Escapee" };
            Image rogo = Obj("/Canvas/Rogo").GetComponent<Image>();
            rogo.sprite = logo.Cyretra;
            rogo.color = new Color(1, 1, 1, 0);
        }

        // ---- Name_Entry --------------------------------------------------------------------------

        private static void NameEntry()
        {
            Obj("/CanvasFade/FadeBlack").GetComponent<Image>().color = Color.black;
            NameEntryPanel();
        }

        /// <summary>The name entry window: the Name_Entry scene's and the rename prefab's.</summary>
        internal static GameObject NameEntryPanel()
        {
            GameObject panel = Obj("/NameEntry");
            panel.GetComponent<Canvas>();
            NameEntryManager manager = panel.AddComponent<NameEntryManager>();
            Obj("/NameEntry/FadeBlack").GetComponent<Image>().color = new Color(0, 0, 0, 0);
            Hidden("/NameEntry/FadeBlack");
            foreach (string text in new[] { "Text1", "Text2", "Text3", "Text4", "Text5" }) Obj("/NameEntry/" + text).GetComponent<Text>();
            InputField field = Obj("/NameEntry/InputField").GetComponent<InputField>();
            field.onEndEdit.AddPersistentListener(manager, "Input_user_name");
            manager.Go = Selector("/NameEntry/Go", "OnClick_NameEntry_Go", Art("UI/Common/", GameManager.GoNO));
            Selector("/NameEntry/Back", "OnClick_NameEntry_Back", Art("UI/Common/", GameManager.BackNO));
            Hidden("/NameEntry/Back");
            return panel;
        }

        // ---- MainMenu ----------------------------------------------------------------------------

        private static void MainMenu()
        {
            GameObject menu = Obj("/MenuManager");
            menu.AddComponent<MainMenuManager>();
            StoryMenuManager story = menu.AddComponent<StoryMenuManager>();
            menu.AddComponent<OptionMenuManager>();
            Add<VersionDisp>("/Canvas2/Title/Ver");
            Click("/Canvas2/Title", Add<Ura_Command>("/Canvas2/Title"), "Ura_Command_DeleteAll");
            Obj("/CanvasFade/FadeBlack").GetComponent<Image>().color = Color.black;

            Selector("/Canvas/Story", "OnClick_MainMenu_Button", Art("UI/MainMenu/", GameManager.StoryNO));
            Selector("/Canvas/Free", "OnClick_MainMenu_Button", Art("UI/MainMenu/", GameManager.FreeNO));
            Selector("/Canvas/Record", "OnClick_MainMenu_Button", Art("UI/MainMenu/", GameManager.MM_RecordNO));
            Selector("/Canvas/Ranking", "OnClick_MainMenu_Button", Art("UI/MainMenu/", GameManager.MM_RankingNO));
            Selector("/Canvas/Option", "OnClick_MainMenu_Button", Art("UI/MainMenu/", GameManager.OptionNO));

            Selector("/Canvas2/NewGame", "OnClick_NewGame", null);
            Selector("/Canvas2/Continue", "OnClick_Continue", null);
            Selector("/Canvas2/Back", "OnClick_MainMenu_Back_Button", Art("UI/Common/", GameManager.BackNO));
            story.ContinueINFO = Obj("/Canvas2/SaveInfo").GetComponent<Text>();
            Selector("/Canvas3/Easy", "OnClick_Easy", null);
            Selector("/Canvas3/Normal", "OnClick_Normal", null);
            Selector("/Canvas3/Hard", "OnClick_Hard", null);
            foreach (string level in new[] { "Easy/Info_00", "Normal/Info_01", "Hard/Info_02" }) Obj("/Canvas3/" + level).GetComponent<Text>();

            // The option switches start on their on sprites; OptionMenuManager shows the saved off ones.
            Selector("/Canvas4/BGM", "OnClick_BGM", Art("UI/Option/", GameManager.BgmNO));
            Selector("/Canvas4/SE", "OnClick_SE", Art("UI/Option/", GameManager.SeNO));
            Selector("/Canvas4/EscRun", "OnClick_EscapeRun", Art("UI/Option/", GameManager.EscapeRunNO));
            Selector("/Canvas4/ReName", "OnClick_ReName", Art("UI/Option/", GameManager.OP_Rename_NO));
            Click("/Canvas4/Credit", menu.GetComponent<OptionMenuManager>(), "StaffRoll_Disp");
            Click("/Canvas5/Black", menu.GetComponent<OptionMenuManager>(), "StaffRoll_DispOff");
            // The submenus, the difficulty buttons and the option switches are shown by the scripts when they open.
            foreach (string sub in new[] { "/Canvas2/NewGame", "/Canvas2/Continue", "/Canvas2/SaveInfo", "/Canvas2/Back", "/Canvas2/SubMenuTitle",
                "/Canvas2/SubMenuFrame", "/Canvas2/SubMenuFrame2", "/Canvas2/BG2", "/Canvas3/Easy", "/Canvas3/Normal", "/Canvas3/Hard",
                "/Canvas4/BGM", "/Canvas4/SE", "/Canvas4/EscRun", "/Canvas4/ReName", "/Canvas4/Credit", "/Canvas5/Black" }) Hidden(sub);
        }
    }
}
