/*
 * Runs an AI car's timed weapon bursts. While only weaponsActivated is set, Update fires two
 * bullets each time more than 0.1 s has built up. While only defenceActivated is set, it lobs a
 * grenade after each 0.5 s, and with both set neither branch runs. Each burst lasts 11 s on one
 * shared countdown, after which the flag clears and the PushedAttack or PushedDefence component
 * found in Awake is switched off. ActivateWeapons and ActivateDefence start a burst, and Start
 * passes the initial flags to those components.
 */
using UnityEngine;
using System;
[Serializable]
public class AI_CarStatus : MonoBehaviour {
	// Fire!
    public Transform bulletSpawn;
    public Transform bulletSpawn2;
    public Transform grenadeSpawn;
    public Transform Bullet;
    public GameObject CarObject;
    public Transform Grenade;
    public int speed;
    /// <summary>
    /// Seconds left in the current burst, shared by both modes; it counts down from 11 and is set
    /// back to 11 once it drops below zero.
    /// </summary>
    double m_TimeLeft = 11;
    private float m_TimeFireGrenade = 0.5f;
    private float m_TimeFireBullet = 0.1f;
    /// <summary>
    /// Seconds since the last shot; it goes back to zero on each shot, so the interval restarts
    /// from the frame that fired.
    /// </summary>
    private float m_CurrentTime = 0.0f;
    public bool weaponsActivated = false;
    public bool defenceActivated = false;

    public float MaxCarDistance = 100;

	private PushedDefence pushedDefence;
	private PushedAttack pushedAttack;

    private int teller; 
    private int Timer = 0;

	void Awake() {
		pushedDefence = (PushedDefence) FindObjectOfType(typeof(PushedDefence));
		if(!pushedDefence) Debug.Log("Laden van PushedDefence is mislukt");

		pushedAttack = (PushedAttack) FindObjectOfType(typeof(PushedAttack));
		if(!pushedAttack) Debug.Log("Laden van PushedAttack is mislukt");
	}

    // Use this for initialization
    void Start()
    {
		pushedAttack.SetActivation(weaponsActivated);
		pushedDefence.SetActivation(defenceActivated);
    }
    void Update()
    {
        if (weaponsActivated == true && defenceActivated == false)
        {
            m_TimeLeft -= Time.deltaTime;
            m_CurrentTime += Time.deltaTime;

            // At 60 fps, about 0.0167 s a frame, the sum first passes 0.1 on the seventh frame, so
            // a pair fires roughly every 0.117 s.
            if (m_CurrentTime > m_TimeFireBullet)
            {
                m_CurrentTime = 0.0f;
                Attack();
            }
            if (m_TimeLeft < 0)
            {
                m_CurrentTime = 0.0f;
                Debug.Log("Gedaan");
                weaponsActivated = false;
				pushedAttack.SetActivation(false);
                m_TimeLeft = 11;
            }
        }
        if (defenceActivated == true && weaponsActivated == false)
        {
            m_TimeLeft -= Time.deltaTime;
            m_CurrentTime += Time.deltaTime;
            if (m_CurrentTime > m_TimeFireGrenade)
            {
                m_CurrentTime = 0.0f;
                Defend();
            }
            if (m_TimeLeft < 0)
            {
                m_CurrentTime = 0.0f;
                Debug.Log("Gedaan");

                defenceActivated = false;
				pushedDefence.SetActivation(false);
                m_TimeLeft = 11;
            }
        }

    }
    public void ActivateWeapons()
    {
        weaponsActivated = true;
    }
    public void ActivateDefence()
    {
        defenceActivated = true;
    }
    public bool GetAttackActivated()
    {

        return weaponsActivated;
    }
    public bool GetDefenceActivated()
    {

        return defenceActivated;
    }
    public void Attack()
    {
    
       
            var bullet = (Transform)Instantiate(Bullet, bulletSpawn.transform.position, bulletSpawn.transform.rotation);
            // The force follows this car's forward axis, not the spawn point's, and AddForce
            // applies it in world space.
            bullet.rigidbody.AddForce(transform.forward * speed);
            var bullet2 = (Transform)Instantiate(Bullet, bulletSpawn2.transform.position, bulletSpawn2.transform.rotation);
            bullet2.rigidbody.AddForce(transform.forward * speed);

        
    }

    public void Defend()
    {
       

            var grenade = (Transform)Instantiate(Grenade, grenadeSpawn.transform.position, grenadeSpawn.transform.rotation);
            // Integer division halves speed: speed 101 gives 50 up and 50 along world -z.
            grenade.rigidbody.AddForce(new Vector3(0, speed / 2, (speed / 2) * -1));
      
    }
    public string GetTimer()
    {
        // A zero or negative Timer reads as empty text.
        if (Timer > 0)
            return Timer.ToString();
        return string.Empty;


    }
	public void SetTimer(int value)
	{
		Timer = value;
	}
}
