/*
 * Connects UI buttons to the scene's CaptureAndSave component, which saves either the full screen
 * or the assigned texture. Each error or success message from the listener events is appended to a
 * log string.
 */
using UnityEngine;

public class CaptureAndSaveCtrl : MonoBehaviour {

  public Texture2D tex;
  private CaptureAndSave snapShot;
  private string log = "Log";

  void Start () { 

    snapShot = FindObjectOfType<CaptureAndSave>(); 
  }

  /// <summary>
  /// Subscribing here and unsubscribing in OnDisable means the handlers only run while this object
  /// is enabled.
  /// </summary>
  void OnEnable () {

    CaptureAndSaveEventListener.onError += OnError;
    CaptureAndSaveEventListener.onSuccess += OnSuccess;
  }

  void OnDisable () {

    CaptureAndSaveEventListener.onError -= OnError;
    CaptureAndSaveEventListener.onSuccess -= OnSuccess;
  }

  void OnError (string error) {

    log += "\n" + error;
  }

  void OnSuccess (string msg) {

    log += "\n" + msg; 
  }

  public void SaveFullScreen () {

    snapShot.CaptureAndSaveToAlbum();
  }

  public void ClickThisTexturetoSave () {

    snapShot.SaveTextureToGallery(tex); 
  }
}
