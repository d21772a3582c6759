/*
 * Subtracts damage from health and destroys its object at zero or below.
 */
using UnityEngine;

public class HealthManager : MonoBehaviour
{
    public float health = 100;

    public void applyDamage(float damage)
    {
        health -= damage;
        if (health <= 0)
            Destroy(gameObject);
    }
}
