/*
 * Fires projectiles from firePoint while Space is held, no more than once per shootRate seconds.
 * Normal mode launches a bullet; in QuijoteMode it launches a slower spear with a 0.8 second gap,
 * and the mode switches itself off after 20 seconds. Each shot also creates an M_Shot or Q_Shot
 * object.
 */
using Unity.VisualScripting;
using UnityEngine;

public class Shooting : MonoBehaviour
{
    public Transform firePoint;
    public GameObject bulletPrefab;
    public GameObject spearPrefab;
    public float currentTime;
    public float bulletForce = 20f;
    public float spearForce = 10f;
    public float shootRate = 0.3f;
    public bool QuijoteMode;

    private float QuijoteTime;
    public GameObject M_Shot;
    public GameObject Q_Shot;
    private void Start()
    {
        QuijoteMode = false;
    }
    private void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime gives the fixed step, so this timer counts physics
        // ticks.
        currentTime += Time.deltaTime;
        if (Input.GetKey(KeyCode.Space) && currentTime > shootRate)
        {
            if (QuijoteMode == false)
            {
                Shoot();
            }
            else if(QuijoteMode == true)
            {
                // This is set on every spear shot, so the longer spear gap stays in force for all
                // of QuijoteMode.
                shootRate = 0.8f;
                ShootSpear();
            }
            currentTime = 0f;
        }
        if (QuijoteMode == true)
        {
            QuijoteTime += Time.deltaTime;
            // For example, with a 0.02 second step the mode ends after about 1000 ticks. The rate
            // then drops to 0.5, not back to 0.3.
            if (QuijoteTime >= 20f)
            {
                QuijoteMode = false;
                QuijoteTime = 0f;
                shootRate = 0.5f;
            }

        } 
    }

    void Shoot()
    {
        GameObject bullet = Instantiate(bulletPrefab, firePoint.position, firePoint.rotation);
        Rigidbody2D rb = bullet.GetComponent<Rigidbody2D>();
        rb.AddForce(firePoint.up * bulletForce, ForceMode2D.Impulse);
        Instantiate(M_Shot);
    }
    void ShootSpear()
    {
        GameObject spear = Instantiate(spearPrefab, firePoint.position, firePoint.rotation);
        Rigidbody2D rb = spear.GetComponent<Rigidbody2D>();
        rb.AddForce(firePoint.up * spearForce, ForceMode2D.Impulse);
        Instantiate(Q_Shot);
    }
}
