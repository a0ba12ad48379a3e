/*
 * Each physics step, this moves its object toward the first object tagged Player, at up to 100
 * units per second, and keeps its own depth. The tag lookup repeats each step until a player
 * exists.
 */
using UnityEngine;

public class followPlayer : MonoBehaviour {
    //inputs
    GameObject playerTarget;
    private float followSpeed = 100;

    void Awake()
    {
    }

    void FixedUpdate()
    {
        if (!playerTarget)
        {
            playerTarget = GameObject.FindGameObjectWithTag("Player");
        }

        if (playerTarget)
        {
            // Following stops once the player is at y -55 or below.
            if (playerTarget.transform.position.y > -55f)
            {
                Vector3 positionA = transform.position;
                Vector3 positionB = Vector3.MoveTowards(positionA, new Vector3(playerTarget.transform.position.x, playerTarget.transform.position.y, 0), followSpeed * Time.deltaTime);

                // make sure it does not get moved on the z axis elsewhere
                positionB.z = positionA.z;
                transform.position = positionB;
            }
        }
    }
}
