/*
 * Loads the Car scene asynchronously when myLevel is called and draws two progress textures while
 * the load runs. Async stays null until then, so OnGUI draws nothing before that call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadScene : MonoBehaviour
{
    public Texture2D emptyProgressBar;
    public Texture2D fullProgressBar;
    AsyncOperation async;

    public IEnumerator LoadALevel(string levelName)
    {  
        async = Application.LoadLevelAsync(levelName);
        yield return async;
    }

    void OnGUI()
    {
        if (async != null)
        {
            GUI.DrawTexture(new Rect(10, 10, 60, 60), emptyProgressBar, ScaleMode.ScaleToFit, true, 10.0f);
            // The fill width grows from 0 to 100 pixels as progress rises.
            GUI.DrawTexture(new Rect(0, 0, 100 * async.progress, 50), fullProgressBar);
        }
    }

    public void myLevel()
    {
        StartCoroutine(LoadALevel("Car"));
    }
}
