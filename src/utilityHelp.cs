using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class utilityHelp : MonoBehaviour
{
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider c)
    {

    }
	
}
