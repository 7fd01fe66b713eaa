/*
 * Tracks health and coins changed by trigger pickups and draws health as a box width.
 */
using UnityEngine;

public class HealthBar_Pickup_CSHARP : MonoBehaviour
{
    public float HealthBarLength;
    public int Money;
    public float curHP = 100f;
    public float maxHP = 100f;
    public float maxBAR = 100f;

    void OnGUI()
    {
        GUI.Box(new Rect(10, 10, HealthBarLength, 25), "");
        // The width is set after drawing, so each frame shows the previous call's value. With the
        // defaults, curHP 50 gives a width of 50.
        HealthBarLength= (curHP * maxBAR) / maxHP;

    }

    void ChangeHP(float Change)
    {
        curHP += Change;

        if(curHP > maxHP)
        {
            curHP = maxHP;
        }

        // Only the upper bound is clamped, so health can drop below zero and each further hit
        // prints the message again.
        if(curHP <= 0)
        {
            print("Player has died!");
        }
    }

    void OnTriggerEnter(Collider other)
    {
        switch (other.gameObject.tag)
        {
            case "Heal":
                ChangeHP(25);
                break;

            case "Hurt":
                ChangeHP(-25);
                break;

            case "Money":
                Money += 25;
                break;


        }
            // This runs outside the switch, so objects with any other tag are destroyed too.
            Destroy(other.gameObject);
    }
}
