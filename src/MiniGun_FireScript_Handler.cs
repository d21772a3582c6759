/*
 * Each frame a linecast from this object to its first child finds the target; hits on "Enemy" deal
 * damage and raise gunStartFiring, which the fire button also sets, and that flag switches tracer
 * particles and firing audio.
 */
using UnityEngine;

public class MiniGun_FireScript_Handler : MonoBehaviour
{
    public string enemyTag;
    public string envTag; // environment tag
    private RaycastHit hit;
    public GameObject bulletTracer;
    public float customFire_delay;
    public bool firing;
    public bool stopping;

    public AudioClip miniGunFiring;

    ParticleSystem pst;

    public bool gunStartFiring;


    // Start is called before the first frame update
    void Start()
    {

        pst = bulletTracer.GetComponent<ParticleSystem>();

       

    }

    void LateUpdate()
    {

        // When the line hits nothing, gunStartFiring keeps its last value, so a held fire button
        // still fires into empty space.
        if (Physics.Linecast(transform.position, transform.GetChild(0).position, out hit))
        {
            if (hit.transform.CompareTag("Enemy"))
            {
                // Runs before stopping is updated below, so it sees last frame's state: the first
                // frame on target after a stop deals no damage.
                startFiring(hit.transform.gameObject);

                gunStartFiring = true;
            }
            else
            {
                gunStartFiring = false;

            }
        }

        Debug.DrawLine(transform.position, transform.GetChild(0).position, Color.red);

        if (gunStartFiring)
        {
            firing = true;
            stopping = false;

            var em = pst.emission;
            em.enabled = true;
          
            playSounds(miniGunFiring);

        }
        else if (!gunStartFiring)
        {
            firing = false;
            stopping = true;


            if (GetComponent<AudioSource>().isPlaying)
            {
                GetComponent<AudioSource>().Stop();
            }

            var em = pst.emission;
            em.enabled = false;
            GetComponent<AudioSource>().clip = null;

        }

    }

    public void fireButton_State(string state)
    {

        // Any other string leaves the flag unchanged.
        if (state.Equals("Down"))
        {
            gunStartFiring = true;

        }
        else if (state.Equals("Up"))
        {
            gunStartFiring = false;
        }
    }

    void startFiring(GameObject enemyObject)
    {
        if (!stopping)
        {
            // Deals 1 damage every frame while on target, so damage rate follows frame rate.
            enemyObject.GetComponent<HealthManager>().applyDamage(1);
        }

    }

    void playSounds(AudioClip clip)
    {
        if (!GetComponent<AudioSource>().isPlaying)
        {
            GetComponent<AudioSource>().clip = clip;
            GetComponent<AudioSource>().Play();
        }

    }
}
