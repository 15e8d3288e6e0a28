using UnityEngine;

public class 
    
    
    testggg : MonoBehaviour
{
    public GameObject boostSparkles;

    void OnTriggerEnter(Collider collider)
    {
        // Every trigger entry spawns sparkles, and each copy is destroyed five seconds later.
        GameObject hellOhCrap = Instantiate(boostSparkles, this.transform.position, this.transform.rotation);
        Destroy(hellOhCrap, 5f);
    }



}
