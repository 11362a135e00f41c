/*
 * Destroys every object that enters its trigger, unless that object is tagged Destructor.
 */
using UnityEngine;

public class Destructor : MonoBehaviour {
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag != "Destructor") { Destroy(other.gameObject); }
    }
}
