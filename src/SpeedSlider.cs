/*
 * Each frame publishes the slider as the static launch speed; slider 0.5 gives 60.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpeedSlider : MonoBehaviour
{
    Slider slider;

    public static float value;

    void Start()
    {
        slider = GetComponent<Slider>();
    }
    void Update()
    {
        value = slider.value*100+10;
    }
}
