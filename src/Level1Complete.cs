/*
 * Measures how far its object has travelled by adding the straight-line length of each per-frame
 * move since Start. It sets levelComplete once that total reaches maximumDistance, and
 * SoundManager pauses or resumes all audio.
 */
using UnityEngine;

public class Level1Complete : MonoBehaviour
{
    public float maximumDistance;
    public bool levelComplete;

    private float distance;
    private Vector3 lastPosition;

    void Start()
    {
        lastPosition = transform.position;
    }

    void Update()
    {
        distance += (transform.position - lastPosition).magnitude;
        lastPosition = transform.position;
        levelComplete = distance >= maximumDistance;
    }

    public void SoundManager(bool on)
    {
        AudioListener.pause = !on;
    }
}
