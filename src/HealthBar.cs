/*
 * Keeps a health slider and its fill color in step with the player's health.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthBar : MonoBehaviour
{

    public Slider slider;

    public Gradient gradient;

    public Image fill;
    public void SetMaxHealth(int health)
    {
        slider.maxValue = health;
        slider.value = health;

        fill.color = gradient.Evaluate(1f);
    }
    public void SetHealth(int health)
    {
        slider.value = health;
        // The color comes from the slider's position within its range. For example, with a minimum
        // of 0 and a maximum of 10, a health of 3 gives 0.3.
        fill.color = gradient.Evaluate(slider.normalizedValue);
    }
}
