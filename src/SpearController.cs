/*
 * Destroys its object once it rises above world height y = 5.
 */
using UnityEngine;

public class SpearController : MonoBehaviour
{
    void Start()
    {

    }


    private void FixedUpdate()
    {
        if (transform.position.y > 5f)
        {
            Destroy(gameObject);
        }
    }
}
