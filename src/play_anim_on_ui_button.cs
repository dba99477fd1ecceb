/*
 * Unity component that re-enables its close button when Press is called and its open button when
 * Opened is called.
 */
using UnityEngine;
using UnityEngine.UI;


public class play_anim_on_ui_button : MonoBehaviour
{
    public Button close;
    public Button open;
    public doorOpenandClose ScriptableObject;


    // Start is called before the first frame updater
    void Start()
    {
       // Fetches the Button component from the close button's own GameObject and assigns it back
       // to close.
       close = close.GetComponent<Button>();
    }
   
    public void Press()
    {
        close.enabled = true;
    }
    public void Opened()
    {
        open.enabled = true;
    }
  
}
