using UnityEngine;

public class setActive : MonoBehaviour { 
    /// <summary>
    /// Activates the GameObject this component is attached to.
    /// </summary>
    public void SetActive(){
        this.gameObject.SetActive(true);
    }

    /// <summary>
    /// Deactivates it; its children also become inactive in the hierarchy.
    /// </summary>
    public void SetActiveFalse(){
        this.gameObject.SetActive(false);
    }
}
