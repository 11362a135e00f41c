/*
 * Destroys its own object as soon as a collider tagged Enemigo enters its trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DetectedEnemy : MonoBehaviour {
    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.tag == "Enemigo")
        {
            Destroy(this.gameObject);
        }
    }
}
