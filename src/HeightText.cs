/*
 * Labels the height: the slider setting before launch, then the target's live y position while it
 * falls.
 */
using System;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class HeightText : MonoBehaviour
{
    TextMeshProUGUI text;


    void Start()
    {
        text = GetComponent<TextMeshProUGUI>();
    }

    void Update()
    {

        if(CameraMoving.isStart)
        {
            // Rounded to one decimal, so 42.37 shows 42.4.
            text.text = String.Format("높이 : {0}", Math.Round(MonkeyMove.monkeyPos.position.y,1));
        }
        else
        {
            text.text = String.Format("높이 : {0}", Math.Round(HeightSlider.value,1));
        }



    }
}
