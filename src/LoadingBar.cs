using UnityEngine;

public class LoadingBar : MonoBehaviour {
    private Vector3 scale;

    public Texture2D progressBar;
    public Texture2D progressBarBase;
    private AsyncOperation async;
    private float progress;
    private bool loadingLevel;
   
	 GameObject aa1,aa2,aa3,aa4,aa5,aa6; 
	public static string levelName;

	/// <summary>
	/// Layout is authored for a 640x1136 reference screen and scaled to the real one through
	/// GUI.matrix.
	/// </summary>
	private float originalWidth = 640f;
	private float originalHeight = 1136f;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI(){
		scale.x = Screen.width / originalWidth; // calculate hor scale
		scale.y = Screen.height / originalHeight; // this is the y scale
		scale.z = 1;
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

		if (loadingLevel)
		{
			// Levels sets loadingLevel together with async, in the "Game Levels" scene only.
			progress = async.progress;
			GUI.DrawTexture(new Rect(40, 1000, 600 * Mathf.Clamp01(progress), 50), progressBar);

		}

	}
	/// <summary>
	/// The argument is not used; the desert scene is always the one loaded.
	/// </summary>
	public void Levels(int LevelToLoad) {
		
		if(Application.loadedLevelName=="Game Levels")
		{
			loadingLevel = true;
			async = Application.LoadLevelAsync("dessertScene");
		}else{
			print(Application.loadedLevelName);
		}
}
}
