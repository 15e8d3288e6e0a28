/*
 * Spawns a sparkle copy here on every trigger entry and destroys it five seconds later.
 */
using UnityEngine;

public class BoostSparkles : MonoBehaviour
{
    public GameObject boostSparkles;

    void OnTriggerEnter(Collider collider)
    {
        Destroy(Instantiate(boostSparkles, this.transform.position, this.transform.rotation), 5f);
    }



}
