/*
 * Shows the health count in a text label each frame, lowering it by one on each Space press.
 */
using UnityEngine;
using UnityEngine.UI;


public class Health : MonoBehaviour
{
    public Text healthText;
    int health = 5;

    void Update()
    {
        
        healthText.text = "HEALTH :" + health.ToString();
        if (Input.GetKeyDown(KeyCode.Space))
        {
            health--;
        }

    }
}
