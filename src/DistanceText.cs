/*
 * Shows the target distance before launch, then the remaining horizontal gap between that distance
 * and the ball.
 */
using System;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class DistanceText : MonoBehaviour
{
    TextMeshProUGUI text;

    void Start()
    {
        text = GetComponent<TextMeshProUGUI>();
    }

    void Update()
    {

        if (CameraMoving.isStart)
        {
            // E.g. distance 115 with the ball at x 40 shows 75.
            text.text = String.Format("거리 : {0}", Math.Round(DistanceSlider.value - ShotCannon.ballPos.position.x, 2));
        }
        else
        {
            text.text = String.Format("거리 : {0}", Math.Round(DistanceSlider.value, 1));
        }



    }
}
