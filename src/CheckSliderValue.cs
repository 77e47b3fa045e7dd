/*
 * Once a second, starting one second after Start, copies the int stored under
 * EnemyBulletHitPlayerHealth into the slider; each call schedules the next.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckSliderValue : MonoBehaviour
{
    public Slider PlayerHealthSlider;
    // Use this for initialization
    void Start()
    {
        Invoke("CheckPlayerHealth", 1f);
    }

    void CheckPlayerHealth()
    {
        int value = PlayerPrefs.GetInt("EnemyBulletHitPlayerHealth");
        PlayerHealthSlider.value = value;

        Invoke("CheckPlayerHealth", 1f);
    }
  
}
