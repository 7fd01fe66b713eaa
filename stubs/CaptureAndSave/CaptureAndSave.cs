// Working replacement for the CaptureAndSave screenshot plugin, which can't be had here: writes the
// screen (blank, from the renderer stand-in) or a given texture as a PNG into the album folder
// (album/ in the working folder, or ALBUM_DIR), then raises onSuccess with the file's path, or
// onError with the reason when it can't write.
using System;
using System.IO;
using UnityEngine;

public static class CaptureAndSaveEventListener
{
    public static event Action<string> onSuccess;
    public static event Action<string> onError;

    internal static void Success(string path) { if (onSuccess != null) onSuccess(path); }
    internal static void Error(string reason) { if (onError != null) onError(reason); }
}

public class CaptureAndSave : MonoBehaviour
{
    public void CaptureAndSaveToAlbum()
    {
        Texture2D screen = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
        screen.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0, false);
        screen.Apply();
        SaveTextureToGallery(screen);
    }

    public void SaveTextureToGallery(Texture2D texture)
    {
        try
        {
            string folder = Environment.GetEnvironmentVariable("ALBUM_DIR") ?? "album";
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "Screenshot_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".png");
            File.WriteAllBytes(path, texture.EncodeToPNG());
            CaptureAndSaveEventListener.Success(path);
        }
        catch (Exception e)
        {
            CaptureAndSaveEventListener.Error(e.Message);
        }
    }
}
