/*
 * Keeps the ball and target framed and sets the shared start flag on Space, which the other
 * scripts read to leave slider setup.
 */
using System;
using UnityEngine;

public class CameraMoving : MonoBehaviour
{
    public static bool isStart;

    float cameraSpeed = 20f;
    float cameraZoomSpeed = 2;

    Camera cam;

    void Start()
    {
        cam = GetComponent<Camera>();
        isStart = false;
    }

    void Update()
    {



        Vector2 posMiddle = (MonkeyMove.monkeyPos.position + ShotCannon.ballPos.position) / 2;
        // A gap of 100 gives size 50; Math.Max keeps it at least 20.
        float zoomMax = (MonkeyMove.monkeyPos.position - ShotCannon.ballPos.position).magnitude/ cameraZoomSpeed;

        cam.orthographicSize = Math.Max(zoomMax,20);
        transform.position = new Vector3(posMiddle.x, posMiddle.y, -3);




        if (Input.GetKey(KeyCode.Space))
        {
            isStart = true;
        }


    }
}
