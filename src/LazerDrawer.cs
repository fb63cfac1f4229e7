/*
 * Draws a red aiming line from the ball to the target.
 */
using UnityEngine;

public class LazerDrawer : MonoBehaviour
{
    LineRenderer Render;

    void Start()
    {
        Render = GetComponent<LineRenderer>();
        Render.useWorldSpace = true;
        Render.startColor = Color.red;
        Render.endColor = Color.red;
    }

    void Update()
    {
        // Updates stop at launch, leaving the line at the last aim.
        if (!CameraMoving.isStart)
        {
            Render.SetPosition(0, ShotCannon.ballPos.position);
            Render.SetPosition(1, MonkeyMove.monkeyPos.position);
        }
    }
}
