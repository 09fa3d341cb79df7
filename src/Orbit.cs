/*
 * Spins the object about the world Y axis through the origin every frame.
 */
using UnityEngine;
public class Orbit : MonoBehaviour
{
    public float degreesPerSecond = 10.0f;
    void Update()
    {
        transform.RotateAround(Vector3.zero, Vector3.up, degreesPerSecond * Time.deltaTime);
    }
}
