/*
 * Builds two scenes as object trees with their scripts and cross-references: the launch loading
 * screen, and the lobby. Each builder creates named objects through Script, Blank, Label, Prefab
 * and Spot, then sets the fields through which scripts reach each other. Fill is called only after
 * a script's explicit wiring, because it gives blank objects only to fields that are still empty.
 * Objects used by many scripts are made once and handed to each of them: the coin label, the item
 * window, the GetFx prefab and the character transforms.
 */
using System;
using UnityEngine;

static partial class Scenes
{
    /// <summary>The loading screen at launch: saves the device language, shows a tip and loads "SelectChar".</summary>
    static void Lobby()
    {
        Script<LanguageSetCtrl>("LanguageSetCtrl");
        // Unlike in the lobby, no font is assigned here, so Fill supplies whatever fields of
        // LocalFontCtrl are still empty.
        Fill(Script<LocalFontCtrl>("LocalFontCtrl"));
        Fill(Script<LoadingScene00>("LoadingScene00", uiRoot));
        Fill(Script<Loading_Tip>("Loading_Tip", uiRoot));
    }

    /// <summary>The lobby: panels, stage picker, start panel, shops, gacha, language, capture and decorations.</summary>
    static void SelectChar()
    {
        // SoundMgr.PlaySound compares clip.name, so only these four names make a sound; any other
        // name plays nothing.
        SoundMgr sound = Script<SoundMgr>("SoundMgr");
        sound.gameObject.AddComponent<AudioSource>();
        sound.clips = Array.ConvertAll(new[] { "ShopItem", "Get", "ButtonN", "ButtonNS" }, n => new AudioClip { name = n });
        // A single effect prefab is given to the map, the shops, the ads script and the gacha as
        // their pickup or coin effect.
        GameObject fx = Prefab("GetFx");
        // Eighteen character prefabs tagged PLAYER, each with a disabled TweenScale to 1.5 and a
        // unit collider. The same array goes to GoWin and GoWinBK, and to the spawner as
        // GameObjects.
        Transform[] chars = new Transform[18];
        for (int i = 0; i < chars.Length; i++)
        {
            GameObject c = Prefab("Player" + i, "PLAYER");
            TweenScale zoom = c.AddComponent<TweenScale>();
            zoom.to = Vector3.one * 1.5f;
            zoom.enabled = false;
            Box(c);
            chars[i] = c.transform;
        }

        // curCoinCtrl writes the saved MONEY into this label on Start, and the map, shops, ads and
        // gacha write to the same label.
        UILabel coins = Label("CurCoin", uiRoot);
        coins.gameObject.AddComponent<curCoinCtrl>().curCoinText = coins;
        // The four item managers share one object, so the single _ItemSelectWin reference held by
        // the shops, gacha and button controller leads to all of them.
        GameObject itemWin = Blank("ItemSelectWin", uiRoot);
        Fill(itemWin.AddComponent<ItemShieldMgr>());
        Fill(itemWin.AddComponent<ItemCoinMgr>());
        Fill(itemWin.AddComponent<ItemSightMgr>());
        Fill(itemWin.AddComponent<ItemChargeMgr>());
        Fill(Script<SelectItemAnimCtrl>("SelectItemAnimCtrl", uiRoot));

        GameObject captureView = Blank("_CaptureWin", uiRoot);
        GoWin goWin = Script<GoWin>("GoWin", uiRoot);
        goWin.charsPrefabs = chars;
        // GoWin's three capture labels are children of the capture view, so activating or
        // deactivating that view carries them with it.
        goWin.topPlayScoreTextCapture = Label("topPlayScoreTextCapture", captureView.transform);
        goWin.AchieveTextCapture = Label("AchieveTextCapture", captureView.transform);
        goWin.selectCharTextCapture = Label("selectCharTextCapture", captureView.transform);
        // Fill runs after the three labels and the character array are set, so it supplies only
        // the rest.
        Fill(goWin);
        GoWinMap goWinMap = Blank("GoWinMap", uiRoot).AddComponent<GoWinMap>();
        Fill(goWinMap);
        GoWinBK bk = Script<GoWinBK>("GoWinBK", uiRoot);
        bk.charsPrefabs = chars;
        // Five markers, two units apart from x -4 to 4, as local positions under the GoWinBK
        // object.
        bk.markerLeft2 = Spot("markerLeft2", bk.transform, -4, 0);
        bk.markerLeft = Spot("markerLeft", bk.transform, -2, 0);
        bk.markerMiddle = Spot("markerMiddle", bk.transform, 0, 0);
        bk.markerRight = Spot("markerRight", bk.transform, 2, 0);
        bk.markerRight2 = Spot("markerRight2", bk.transform, 4, 0);
        Fill(bk);

        SelectWinButtonCtrl win = Script<SelectWinButtonCtrl>("SelectWinBtnCtrl", uiRoot);
        win._GoWin = goWin.gameObject;
        win.GoWinMap = goWinMap.gameObject;
        win._ItemSelectWin = itemWin;
        win._CurCoin = coins.gameObject;
        win._CaptureWin = captureView;
        Fill(win);
        // CaptureBgCtrl and CaptureWinBtnCtrl share one object. CaptureWinBtnCtrl is not filled
        // because both of its fields are set just below.
        GameObject capture = Obj("CaptureCtrl");
        Fill(capture.AddComponent<CaptureBgCtrl>());
        CaptureWinBtnCtrl captureWin = capture.AddComponent<CaptureWinBtnCtrl>();
        captureWin._GoWin = goWin.gameObject;
        captureWin._GoWinMap = goWinMap.gameObject;
        Script<CaptureAndSave>("CaptureAndSave");
        Fill(Script<CaptureAndSaveCtrl>("CaptureAndSaveCtrl"));
        Script<CptureScreenShotBK>("CptureScreenShotBK");

        SelectMap map = Script<SelectMap>("SelectMap", uiRoot);
        map._SelectWinButton = win.gameObject;
        map.curMoneyText = coins;
        map.getFx = fx;
        Fill(map);

        ItemShop shop = Script<ItemShop>("ItemShop", uiRoot);
        shop.curCoinText = coins;
        shop._ItemSelectWin = itemWin;
        shop._SelectWinButton = win.gameObject;
        shop.GetFx = fx;
        // Made as a child of the shop and deactivated at once, so it is absent from show until
        // something activates it.
        shop._needMoreCoin = Blank("_needMoreCoin", shop.transform);
        shop._needMoreCoin.SetActive(false);
        Fill(shop);
        ItemShopMain shopMain = Script<ItemShopMain>("ItemShopMain", uiRoot);
        shopMain.curMoneyText = coins;
        shopMain._ItemSelectWin = itemWin;
        shopMain.GetFx = fx;
        Fill(shopMain);
        Fill(Script<ItemShopWinTapCtrl>("ItemShopWinTapCtrl", uiRoot));

        CoinShop coinShop = Script<CoinShop>("CoinShopCtrl", uiRoot);
        coinShop._SelectWinButton = win.gameObject;
        coinShop.curCoinText = coins;
        coinShop.AddCoinFx = fx;
        Fill(coinShop);
        ADSCtrl ads = Script<ADSCtrl>("ADSCtrl", uiRoot);
        ads.curCoinText = coins;
        ads.AddCoinFx = fx;
        ads._CountMin = 5;
        Fill(ads);
        Script<ADSInitializeCtrl>("ADSInitializeCtrl");

        GachaCtrl gacha = Script<GachaCtrl>("GachaCtrl", uiRoot);
        gacha._CountMin = 30;
        Fill(gacha);
        // GachaGo and GachaCharCtrl sit on the GachaCtrl object; Fill parents the blanks it makes
        // to that object's transform.
        GachaGo gachaGo = gacha.gameObject.AddComponent<GachaGo>();
        gachaGo._itemSelectWin = itemWin;
        gachaGo.GetLabelFx = fx;
        gachaGo.GetFx = fx;
        Fill(gachaGo);
        GachaCharCtrl present = gacha.gameObject.AddComponent<GachaCharCtrl>();
        present.curCoinText = coins;
        Fill(present);
        // This is the owned-character keeper component, not the scene builder method of the same
        // name.
        Script<SelectChar>("Markers_Char");

        // One Font object is shared by LocalPopUpListCtrl and the lobby's LocalFontCtrl, so both
        // refer to the same font.
        Font jp = new Font { name = "JpFont" };
        LocalPopUpListCtrl local = Script<LocalPopUpListCtrl>("LocalPopUpListCtrl", uiRoot);
        local.LanguagePopUpList = Script<UIPopupList>("LanguagePopUpList", local.transform);
        // When the host's pick command sets the popup value, these handlers run in this order:
        // language set-up, font change, reset by language.
        local.LanguagePopUpList.onChange.AddRange(new Action[] { local.LanguageSetUp, local.LocalFontChange, local.ResetByLanguage });
        local.JpFont = jp;
        Fill(local);
        Script<LocalFontCtrl>("LocalFontCtrl").GoFont = jp;
        Script<PlayerPrefsCtrl>("PlayerPrefsCtrl");
        Fill(Script<Quit>("Quit", uiRoot));
        Script<LoadingSelectCharScene>("LoadingSelectCharScene");

        MapSelectB_L mapLeft = Zone<MapSelectB_L>(-4, 6);
        MapSelectB_R mapRight = Zone<MapSelectB_R>(4, 6);
        Fill(mapLeft);
        Fill(mapRight);
        SelectButtonMap mapButtons = Zone<SelectButtonMap>(0, 6);
        // These read fields that Fill has just supplied on the two side zones, so these lines must
        // follow both Fill calls.
        mapButtons._leftSelectButtonMap = mapLeft._leftSelectButtonMap;
        mapButtons._rightSelectButtonMap = mapRight._rightSelectButtonMap;
        for (int i = 0; i < 6; i++)
        {
            // Six map images tagged MAPIMAGE along y 10, at x = 2i - 5: -5, -3, -1, 1, 3, 5.
            GameObject image = Spot("MapImage" + i, null, i * 2 - 5, 10).gameObject;
            image.tag = "MAPIMAGE";
            Box(image);
        }
        Fill(Zone<SelectButtonChar>(0, -6));
        Zone<CharacterSelectZoom>(0, -3);
        for (int i = 0; i < 2; i++)
        {
            // Two walkers, at (-2, -9) for i = 0 and at (2, -10) for i = 1, each with an Animator
            // and a speed range of 1 to 2.
            MonCtrl_selectMap mon = Spot("MonCtrl_selectMap" + i, null, i * 4 - 2, -9 - i).gameObject.AddComponent<MonCtrl_selectMap>();
            mon.gameObject.AddComponent<Animator>();
            mon.SpeedMin = 1;
            mon.SpeedMax = 2;
        }
        DecoUICtrl deco = Script<DecoUICtrl>("DecoUICtrl", uiRoot);
        deco.DecoHeadPrefabs = new[] { Prefab("DecoHead0").transform, Prefab("DecoHead1").transform, Prefab("DecoHead2").transform };
        deco.marker = Spot("marker", deco.transform, 0, 3);
        CharacterSpawner spawner = Script<CharacterSpawner>("CharacterSpawner");
        // One spawn point at local (6, -3) and a one-slot clone array. The spawner is not passed
        // to Fill, so its other fields keep their defaults.
        spawner.spawnPos = new[] { Spot("spawnPos0", spawner.transform, 6, -3) };
        spawner.Charcterprefab = Array.ConvertAll(chars, t => t.gameObject);
        spawner.spawnClone = new GameObject[1];

        Script<PlaySoundButton>("PlaySoundButton").gameObject.AddComponent<AudioSource>();
        Script<setActive>("setActive");
        Script<FrameRateCtrl>("FrameRateCtrl");
    }

    static Transform Spot(string name, Transform parent, float x, float y)
    {
        // With a null parent the object sits at the scene root, where its local position is also
        // its world position.
        Transform t = Obj(name, parent).transform;
        t.localPosition = new Vector3(x, y, 0);
        return t;
    }

    /// <summary>A trigger zone of the lobby decorations: a script on a 1×1×1 box at (x, y).</summary>
    static T Zone<T>(float x, float y) where T : Component
    {
        // The object is named after its script type, so show lists it as, for example,
        // MapSelectB_L.
        Transform t = Spot(typeof(T).Name, null, x, y);
        Box(t.gameObject);
        return t.gameObject.AddComponent<T>();
    }
}
