/*
 * Holds gravity off until start, then once launches the ball at slider speed along the
 * height-over-distance angle.
 */
using System;
using UnityEngine;

public class ShotCannon : MonoBehaviour
{
    public static Transform ballPos;
    public static Rigidbody2D rb;
    bool isReady;

    void Start()
    {
        ballPos = transform;
        rb = GetComponent<Rigidbody2D>();
        rb.gravityScale = 0;
    }

    void Update()
    {
        if (CameraMoving.isStart & !isReady)
        {
            rb.gravityScale = 1;

            // Atan of height over distance is the aim angle; speed 50, height 65 and distance 115
            // give about 29.5°, so roughly 43.5 and 24.6.
            double xSpeed = SpeedSlider.value * Math.Cos(Math.Atan(HeightSlider.value / DistanceSlider.value));
            double ySpeed = SpeedSlider.value * Math.Sin(Math.Atan(HeightSlider.value / DistanceSlider.value));
            Debug.Log("xSpeed: " + xSpeed + " ySpeed: " + ySpeed);

            rb.velocity = new Vector2((float)xSpeed, (float)ySpeed);
            isReady = true;
        }
    }
}
