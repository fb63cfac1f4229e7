/*
 * Each frame publishes the slider as the static target height; slider 0.5 gives 65.
 */
using UnityEngine;
using UnityEngine.UI;

public class HeightSlider : MonoBehaviour
{
    Slider slider;
    public static float value;

    void Start()
    {
        slider = GetComponent<Slider>();
    }
    void Update()
    {
        value = slider.value*100 + 15;
    }
}
