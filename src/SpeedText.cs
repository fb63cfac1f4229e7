/*
 * Labels the speed: the slider setting before launch, then the ball's current velocity magnitude.
 */
using System;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class SpeedText : MonoBehaviour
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
            // The magnitude changes under gravity; a velocity of (30, 40) shows 50.
            text.text = String.Format("속도 : {0}", Math.Round(ShotCannon.rb.velocity.magnitude,1));
        }
        else
        {
            text.text = String.Format("속도 : {0}", Math.Round(SpeedSlider.value,1));
        }



    }
}
