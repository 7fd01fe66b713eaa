/*
 * Builds three more scenes as object trees: the play loading screen, the main play, and the level
 * prototype. MainScene puts the player and its aboard parts in place first. It then adds the fever
 * zone, UI, background, game manager and quit window, and hides the objects that start off. Last,
 * it gives GameSetting six sets of generator, base, backdrop and piece prefabs, indexed 0 to 5.
 * Prototype wires the level scripts around one Generator that carries the camera. In both
 * builders, Fill follows the explicit wiring, so only fields left empty receive blank objects.
 */
using System;
using UnityEngine;

static partial class Scenes
{
    static void Loading()
    {
        // Like the lobby's launch screen, but with LoadingScene in place of LoadingScene00, and
        // with no language or font scripts.
        Fill(Script<LoadingScene>("LoadingScene", uiRoot));
        Fill(Script<Loading_Tip>("Loading_Tip", uiRoot));
    }

    /// <summary>
    /// The play. ItemSelectWin comes first so that its ItemShieldMgr settles USESHIELD, as the lobby's
    /// does, before CharacterCtrl reads it. The camera and the spawn points MonPos, ItemPos and BasePos
    /// ride on the Player, so they go down with each dive; ItemPos sits 0.6 off in z so that pickups
    /// touch the Player but not the monsters' damage parts (in Unity, without rigidbodies, only the
    /// Player's triggers fire). FeverColl is wider than the Player: a monster passing close is a fever.
    /// </summary>
    static void MainScene()
    {
        ItemShieldMgr shields = Script<ItemShieldMgr>("ItemSelectWin", uiRoot);
        // Filled first, and later passed to CharacterCtrl as its _ItemSelectWin.
        Fill(shields);
        GameObject player = Obj("Player");
        player.tag = "PLAYER";
        Box(player);
        GameObject cam = Obj("Main Camera", player.transform);
        // The camera sits 10 units behind the player on z, and its TweenPosition stays disabled
        // until played.
        cam.transform.localPosition = new Vector3(0, 0, -10);
        cam.AddComponent<Animator>();
        cam.AddComponent<TweenPosition>().enabled = false;
        Obj("MonPos", player.transform).transform.localPosition = new Vector3(0, -4, 0);
        Obj("ItemPos", player.transform).transform.localPosition = new Vector3(0, -3, 0.6f);
        Obj("BasePos", player.transform).transform.localPosition = new Vector3(0, -2, 0);
        // The music's volume tween starts at factor 1.
        Volume(Obj("BGM", player.transform), 1);

        CharacterCtrl character = player.AddComponent<CharacterCtrl>();
        character.MainCamera = cam;
        // Eighteen models indexed 0 to 17, as in the lobby; each gets an Animator and an
        // AudioSource before CharacterCtrl is filled.
        character.charsPrefabs = new GameObject[18];
        for (int i = 0; i < 18; i++)
        {
            GameObject model = Prefab("charsPrefabs" + i);
            model.AddComponent<Animator>();
            model.AddComponent<AudioSource>();
            character.charsPrefabs[i] = model;
        }
        character._ItemSelectWin = shields.gameObject;
        Fill(character);

        GameObject fever = Obj("FeverColl");
        // A 3×1×1 box.
        Box(fever, 3, 1, 1);
        FeverCtrl feverCtrl = fever.AddComponent<FeverCtrl>();
        feverCtrl._character = player.transform;
        Fill(feverCtrl);

        GameUI ui = Script<GameUI>("GameUI", uiRoot);
        Fill(ui);

        BackGenerator back = Script<BackGenerator>("BackGenerator");
        Fill(back);
        // Fill parents its blank objects to the script's transform, so this deactivates every
        // child Fill just made for BackGenerator.
        for (int i = 0; i < back.transform.childCount; i++) back.transform.GetChild(i).gameObject.SetActive(false);

        GameMgr mgr = Script<GameMgr>("GameMgr");
        mgr.resultWindow = Blank("resultWindow", uiRoot);
        mgr.resultWindow.SetActive(false);
        // Volume returns its object, so it can be assigned directly; the danger sound's tween
        // starts at factor 0.
        mgr.GageDanger = Volume(Obj("GageDanger", mgr.transform), 0);
        // This copies a field that GameUI's Fill has already supplied, so GameUI must be filled
        // before this line.
        mgr.fireworks = ui.fireworks;
        Fill(mgr);

        QuitMain quit = Script<QuitMain>("QuitMain", uiRoot);
        Fill(quit);
        // These are read after Fill, so each field holds an object by now, and all six start
        // inactive.
        foreach (GameObject hidden in new[] { character.shield, character._shieldBreakEffect, character.FeverAddCoinFX, ui.fireworks, mgr.GachaChaCheckWin, quit.QuitCam })
            hidden.SetActive(false);
        Script<PlayerPrefsCtrl>("PlayerPrefsCtrl");
        Script<LoadingSelectCharScene>("LoadingSelectCharScene");

        GameSetting setting = Script<GameSetting>("GameSetting");
        // Each array starts with six empty slots, and the loop below fills one index per pass.
        // GameSetting itself is never passed to Fill.
        setting.GeneratorPrefabs = new GameObject[6];
        setting.BasePrefabs = new GameObject[6];
        setting.BackPrefabs = new GameObject[6];
        setting.SetPrefabs = new GameObject[6];
        setting.ItemGenerationPrefabs = new GameObject[6];
        // Five pickup prefabs, each tagged with its own name and given a 1×1×0.5 box. All six
        // ItemGenerators get them in this order, so itemPrefabA is ITEM1 and itemPrefabE is ITEM0.
        GameObject[] pickups = Array.ConvertAll(new[] { "ITEM1", "ITEM2", "ITEM3", "MONEY", "ITEM0" }, tag => Box(Prefab(tag, tag), 1, 1, 0.5f).gameObject);
        // Three base prefabs, shared by all six BaseGenerators.
        GameObject[] bases = { Prefab("basePrefabA"), Prefab("basePrefabB"), Prefab("basePrefabC") };
        for (int s = 0; s < 6; s++)
        {
            GameObject[] monsters = new GameObject[6];
            for (int k = 0; k < 6; k++)
            {
                // Letters A to F name the monsters, and each pass of s builds a fresh set of six.
                GameObject monster = Prefab("monsterPrefab" + "ABCDEF"[k], "MONSTER");
                MonCtrl walk = monster.AddComponent<MonCtrl>();
                walk.SpeedMin = 1;
                // The top speed grows by 0.2 per letter: A gets 2.0, B 2.2, and so on up to F at
                // 3.0.
                walk.SpeedMax = 2 + k * 0.2f;
                monster.AddComponent<Animator>();
                // A child part tagged DAMAGE with a 1×0.8×0.5 box, carrying the dead-message
                // numbers.
                GameObject damage = Obj("DamagePart", monster.transform);
                damage.tag = "DAMAGE";
                Box(damage, 1, 0.8f, 0.5f);
                DeadMessageCtrl message = damage.AddComponent<DeadMessageCtrl>();
                // k % 5 + 1 runs 1 to 5 and wraps, so A and F both get 1. deadMessageB is the set
                // index plus one, from 1 to 6.
                message.deadMessageA = k % 5 + 1;
                message.deadMessageB = s + 1;
                monsters[k] = monster;
            }
            MonGenerators mons = Prefab("MonGenerators" + s).AddComponent<MonGenerators>();
            mons.monsterPrefabA = monsters[0];
            mons.monsterPrefabB = monsters[1];
            mons.monsterPrefabC = monsters[2];
            mons.monsterPrefabD = monsters[3];
            mons.monsterPrefabE = monsters[4];
            mons.monsterPrefabF = monsters[5];
            setting.GeneratorPrefabs[s] = mons.gameObject;

            BaseGenerator baseGen = Prefab("BaseGenerator" + s).AddComponent<BaseGenerator>();
            baseGen.basePrefabA = bases[0];
            baseGen.basePrefabB = bases[1];
            baseGen.basePrefabC = bases[2];
            setting.BasePrefabs[s] = baseGen.gameObject;

            ItemGenerator items = Prefab("ItemGenerator" + s).AddComponent<ItemGenerator>();
            items.itemPrefabA = pickups[0];
            items.itemPrefabB = pickups[1];
            items.itemPrefabC = pickups[2];
            items.itemPrefabD = pickups[3];
            items.itemPrefabE = pickups[4];
            setting.ItemGenerationPrefabs[s] = items.gameObject;

            setting.BackPrefabs[s] = Prefab("Back" + s);
            setting.SetPrefabs[s] = Prefab("Set" + s);
            setting.SetPrefabs[s].AddComponent<SetCtrl>();
        }

        // A sound whose TweenVolume waits to fade it, starting at factor.
        static GameObject Volume(GameObject go, float factor)
        {
            go.AddComponent<AudioSource>();
            TweenVolume tween = go.AddComponent<TweenVolume>();
            tween.tweenFactor = factor;
            tween.enabled = false;
            return go;
        }
    }

    /// <summary>
    /// The level prototypes side by side: the Generator rig steps down per tap (camera aboard),
    /// monPos (PosCtrl) keeps 5 below it, the first "front" piece waits 3 below, the pickup collector
    /// and the Destroyer zone stand aside at x 10 and -10.
    /// </summary>
    static void Prototype()
    {
        // BgManager and Generation share these three strip prefabs; only Generation also gets
        // Free.
        GameObject water = Prefab("Water"), road = Prefab("Road"), grass = Prefab("Grass");
        BgManager strips = Script<BgManager>("BgManager");
        strips.Water = water;
        strips.Road = road;
        strips.Grass = grass;
        Generation tiles = Script<Generation>("Generation");
        tiles.Water = water;
        tiles.Road = road;
        tiles.Grass = grass;
        tiles.Free = Prefab("Free");

        Transform monPos = Script<PosCtrl>("monPos").transform;
        // Set on the root object, so y -5 is also its world position, below the Generator at the
        // origin.
        monPos.localPosition = new Vector3(0, -5, 0);
        Generator gen = Script<Generator>("Generator");
        Box(gen.gameObject);
        Transform cam = Obj("Main Camera", gen.transform).transform;
        cam.localPosition = new Vector3(0, 0, -10);
        gen.frontPos = Obj("frontPos", gen.transform).transform;
        gen.frontPos.localPosition = new Vector3(0, -6, 0);
        // Monsters and items take their spawn position from the same transform.
        gen.monPos = gen.itemPos = monPos;
        string[] pickupTags = { "Heal", "Hurt", "Money" };
        // 24 monsters and 24 items. The item tags cycle by i % 3, so item0 is Heal, item4 is Hurt
        // and item23 is Money.
        for (int i = 0; i < 24; i++)
        {
            gen.Mon[i] = Box(Prefab("Mon" + i, "MONSTER")).transform;
            gen.item[i] = Box(Prefab("item" + i, pickupTags[i % 3])).transform;
        }
        for (int i = 0; i < 7; i++)
        {
            // Seven platforms tagged BASE, each with a BaseMover_BK that is given the Generator's
            // camera.
            GameObject platform = Prefab("Base" + i, "BASE");
            Box(platform);
            platform.AddComponent<BaseMover_BK>().CameraPos = cam;
            gen.Base[i] = platform.transform;
        }
        for (int i = 0; i < 4; i++) gen.front[i] = Box(Prefab("front" + i, "FRONT")).transform;
        // Fill comes after the three arrays are set. The seven backdrops are read only after it,
        // so each holds an object when it is hidden.
        Fill(gen);
        foreach (GameObject backdrop in new[] { gen._backType1, gen._backType2, gen._backType3, gen._backType4, gen._backType5, gen._backType6, gen._backType7 })
            backdrop.SetActive(false);
        GameObject firstFront = Obj("front");
        firstFront.tag = "FRONT";
        // A loose front piece at world y -3, outside the Generator rig, so it does not move with
        // it.
        firstFront.transform.position = new Vector3(0, -3, 0);
        Box(firstFront);

        BaseGeneration platforms = Script<BaseGeneration>("BaseGeneration");
        platforms.monPos = monPos;
        // The assignment shares Generator's array object itself, so both scripts see the same
        // seven platforms.
        platforms.Base = gen.Base;
        ItemGeneration items = Script<ItemGeneration>("ItemGeneration");
        items.monPos = monPos;
        // Only item0 to item7 are copied (Heal, Hurt and Money repeating), into the array that
        // ItemGeneration already holds.
        Array.Copy(gen.item, items.item, 8);

        GameObject health = Script<HealthBar_Pickup_CSHARP>("HealthBar_Pickup_CSHARP").gameObject;
        // The pickup collector stands at x 10 with a unit box, and the Destroyer at x -10 with a
        // 3×3×3 box.
        health.transform.position = new Vector3(10, 0, 0);
        Box(health);
        GameObject destroyer = Script<Destroyer>("Destroyer").gameObject;
        destroyer.transform.position = new Vector3(-10, 0, 0);
        Box(destroyer, 3, 3, 3);
        Script<DestroyerSec>("DestroyerSec");
    }
}
