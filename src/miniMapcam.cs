/*
 * Follows the player from above at the camera's own height, looking straight down and turning with
 * the player's heading.
 */
using UnityEngine;

public class miniMapcam : MonoBehaviour
{
    public Transform player;
    void LateUpdate()
    {
        Vector3 newPosition = player.position;
        newPosition.y = transform.position.y;
        transform.position = newPosition;
        transform.rotation = Quaternion.Euler(90f, player.eulerAngles.y, 0f);
    }
}
