/*
 * Each frame publishes the slider as the static target distance; slider 0.5 gives 115.
 */
using UnityEngine;
using UnityEngine.UI;

public class DistanceSlider : MonoBehaviour
{
    Slider slider;

    public static float value;

    void Start()
    {
        slider = GetComponent<Slider>();
    }
    void Update()
    {
        value = slider.value*200+15;
    }
}
