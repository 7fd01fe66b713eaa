using UnityEngine;

static partial class Scenes
{
    static void MainScene() { }
    static void Prototype() { }
}
