/*
 * Copies the player's health into a UI slider and a text label every frame. It also recolors the
 * slider fill by comparing health with the middle and maximum values.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerHealth : MonoBehaviour
{
    public int healthNumber = 10;
    public int maxHealth = 20;
    public int minHealth;
    public int midHealth = 10;
    public int scoreNumber;
    public Slider healthSlider;
    public Text healthText;
    public int healthTextNum;
    // Use this for initialization
    void Start()
    {
        healthSlider.maxValue = maxHealth;
        healthSlider.minValue = minHealth; 
        healthSlider.value = healthNumber;
        // The label shows the starting value of healthTextNum until the first Update recomputes
        // it.
        healthText.text = healthTextNum.ToString();
    }

    // Update is called once per frame
    void Update()
    {
        healthSlider.value = healthNumber;
        // The label shows health relative to 10, so a healthNumber of 12 displays 2 and a
        // healthNumber of 7 displays -3.
        healthTextNum = healthNumber - 10;
        healthText.text = healthTextNum.ToString();

        if (healthNumber < midHealth)
        {
            healthSlider.fillRect.GetComponent<Image>().color = Color.magenta;
        }
        if (healthNumber > midHealth)
        {
            healthSlider.fillRect.GetComponent<Image>().color = Color.yellow;
        }
        if (healthNumber == midHealth)
        {
            healthSlider.fillRect.GetComponent<Image>().color = Color.blue;
        }
        // This check runs last so that full health overrides the yellow set above: at 20 the fill
        // ends up green.
        if (healthNumber == maxHealth)
        {
            healthSlider.fillRect.GetComponent<Image>().color = Color.green;
        }
    }
}
