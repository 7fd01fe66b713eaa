// The scenes the game's scripts load, built in code (no .unity files): each holds what its scripts
// find by name and wires the public fields that the jobs use. Fill gives every field still empty a
// blank placeholder named after it. Prefabs sit under the inactive "Prefabs" holder.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

static partial class Scenes
{
    /// <summary>What a tap on the play area hits (layer 0), and what a button click hits (the UI layer, 5).</summary>
    public static Collider PlayArea, UIButton;

    static Transform prefabs;
    static Transform uiRoot;

    public static void Register()
    {
        Engine.RegisterScene("Lobby", () => { Begin(); Lobby(); });
        Engine.RegisterScene("SelectChar", () => { Begin(); SelectChar(); });
        Engine.RegisterScene("Loading", () => { Begin(); Loading(); });
        Engine.RegisterScene("Main", () => { Begin(); MainScene(); });
        Engine.RegisterScene("Prototype", () => { Begin(); Prototype(); });
    }

    static void Begin()
    {
        prefabs = new GameObject("Prefabs").transform;
        prefabs.gameObject.SetActive(false);
        PlayArea = Obj("PlayArea", prefabs).AddComponent<BoxCollider>();
        UIButton = Obj("UIButton", prefabs).AddComponent<BoxCollider>();
        UIButton.gameObject.layer = 5;
        uiRoot = new GameObject("UI Root").transform;
    }

    static GameObject Obj(string name, Transform parent = null)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        return go;
    }

    static T Script<T>(string name, Transform parent = null) where T : Component
    {
        return Obj(name, parent).AddComponent<T>();
    }

    /// <summary>An object under the inactive holder: Instantiate copies it, nothing finds or updates it.</summary>
    static GameObject Prefab(string name, string tag = "Untagged")
    {
        GameObject go = Obj(name, prefabs);
        go.tag = tag;
        return go;
    }

    static BoxCollider Box(GameObject go, float x = 1, float y = 1, float z = 1)
    {
        BoxCollider box = go.AddComponent<BoxCollider>();
        box.size = new Vector3(x, y, z);
        return box;
    }

    /// <summary>A blank placeholder with the widget parts scripts take from such objects; its tweens wait to be played.</summary>
    static GameObject Blank(string name, Transform parent)
    {
        GameObject go = Obj(name, parent);
        go.AddComponent<TweenScale>().from = Vector3.zero;
        go.AddComponent<TweenPosition>();
        go.AddComponent<TweenAlpha>();
        go.AddComponent<TweenColor>();
        foreach (UITweener tween in go.GetComponents<UITweener>()) tween.enabled = false;
        go.AddComponent<UISlider>();
        go.AddComponent<Animator>();
        go.AddComponent<Animation>();
        go.AddComponent<AudioSource>();
        return go;
    }

    static UILabel Label(string name, Transform parent)
    {
        return Blank(name, parent).AddComponent<UILabel>();
    }

    /// <summary>Gives each public field of the script that is still empty a blank placeholder named after it.</summary>
    static void Fill(Component script)
    {
        foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            object value = f.GetValue(script);
            if (f.FieldType.IsArray && value is Array array)
            {
                for (int i = 0; i < array.Length; i++)
                    if (array.GetValue(i) == null) array.SetValue(Placeholder(f.FieldType.GetElementType(), f.Name + i, script.transform), i);
            }
            else if (value == null || (value is UnityEngine.Object o && !o))
            {
                object made = Placeholder(f.FieldType, f.Name, script.transform);
                if (made != null) f.SetValue(script, made);
            }
        }
    }

    static object Placeholder(Type type, string name, Transform parent)
    {
        if (type == typeof(GameObject)) return Blank(name, parent);
        if (type == typeof(Transform)) return Blank(name, parent).transform;
        if (type == typeof(UILabel)) return Label(name, parent);
        if (type == typeof(Font)) return new Font { name = name };
        if (type == typeof(AudioClip)) return new AudioClip { name = name };
        if (type == typeof(Texture2D)) return new Texture2D(4, 4) { name = name };
        if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && Blank(name, parent).GetComponent(type) is Component part)
            return part;
        return null;
    }
}
