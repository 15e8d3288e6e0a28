using UnityEngine;

/// <summary>
/// Draws one full-screen box in custom style 7.
/// </summary>
public class GuiScript : MonoBehaviour {
    public GUISkin skin;
	// Use this for initialization
	void Start () {
        	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnGUI()
    {
        // Drawn every GUI pass with no input handling; it only serves as a backdrop.
        GUI.Box(new Rect(0f, 0f, Screen.width, Screen.height), string.Empty, skin.customStyles[7]);
    }
}
