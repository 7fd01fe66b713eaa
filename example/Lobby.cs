using UnityEngine;

static partial class Scenes
{
    static void Lobby() { }
    static void SelectChar() { }
    static void Loading() { }
}
