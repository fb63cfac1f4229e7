using UnityEngine;

public class MonkeyMove : MonoBehaviour
{
    public static Transform monkeyPos;

    Rigidbody2D rb;

    bool isReady;

    void Start()
    {
        monkeyPos = transform;
        rb = GetComponent<Rigidbody2D>();

        rb.gravityScale = 0;
    }

    void Update()
    {
        // Runs once: gravity turns on at start, after which slider updates stop moving the target.
        if (CameraMoving.isStart & !isReady)
        {
            isReady = true;
            rb.gravityScale = 1;
        }

        if (!isReady)
        { 
            rb.angularVelocity = 0;
            // Until launch the target is pinned to the sliders, at the set point.
            transform.position = new Vector3(DistanceSlider.value, HeightSlider.value, 0);
        }
    }
}
