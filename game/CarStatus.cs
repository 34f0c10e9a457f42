/*
 * Runs the player car's timed bursts with the same 11 s countdown and firing intervals as the AI
 * version. A shot only leaves while Fire1 is held for bullets or Fire2 for grenades. The renderers
 * of the scene objects AttackAct and DefenceAct show which mode is live, and both are hidden when
 * neither flag is set. The time left in a burst is exposed as BarTime through GetFireTime and as
 * whole seconds through Timer and GetTimer, and AddPoints adds up m_DamageDone.
 */
using UnityEngine;
using System;
[Serializable]
public class CarStatus : MonoBehaviour {
	// Fire!
    public Transform bulletSpawn;
    public Transform bulletSpawn2;
    public Transform grenadeSpawn;
    public Transform BulletPlayer;
    public Transform Grenade;
    public int speed;
	private double m_TimeLeft = 11;
	// Status Effects.
    public bool weaponsActivated = false;
    public bool defenceActivated = false;
    public Transform SpawnRot1;
    public Transform SpawnRot2;
	private PushedDefence pushedDefence;
	private PushedAttack pushedAttack;

    private GameObject AttackObj;
    private GameObject DefenceObj;

    private int teller; 
    private int Timer = 0;
    private bool bGunFired = false;
    /// <summary>
    /// Fractional seconds left in the burst; it keeps its last value after a burst ends until the
    /// next one starts.
    /// </summary>
    private float BarTime = 0;
    public float m_CurrentTime = 0.0f;
    private float m_TimeFireGrenade = 0.5f;
    private float m_TimeFireBullet = 0.1f;
	public int m_DamageDone = 0;

	void Awake() {
		pushedDefence = (PushedDefence) FindObjectOfType(typeof(PushedDefence));
		if(!pushedDefence) Debug.Log("Laden van PushedDefence is mislukt");

		pushedAttack = (PushedAttack) FindObjectOfType(typeof(PushedAttack));
		if(!pushedAttack) Debug.Log("Laden van PushedAttack is mislukt");
	}

    void Start()
    {
        // Setup partle emitters
        AttackObj = GameObject.Find("AttackAct");
        DefenceObj = GameObject.Find("DefenceAct");
        AttackObj.renderer.enabled = false;
        DefenceObj.renderer.enabled = false;
		pushedAttack.SetActivation(weaponsActivated);
		pushedDefence.SetActivation(defenceActivated);
    }
    void Update()
    {
        print(BarTime);
        
        // In case of bullets:
        if (weaponsActivated == true && defenceActivated == false)
        {
            // Enable emitters according to given resource
            AttackObj.renderer.enabled = true;
            DefenceObj.renderer.enabled = false;
            m_TimeLeft -= Time.deltaTime;
            // Seconds left for the bar. m_TimeLeft is below 11 here, so % 11 leaves it unchanged.
            // E.g. 7.6 gives BarTime 7.6 and DTime 7.
            BarTime = (float)(m_TimeLeft % 11);
            
            m_CurrentTime += Time.deltaTime;
            // DTime is taken before the reset below, so in the frame that ends the burst
            // m_TimeLeft is slightly negative: -0.02 % 11 is -0.02, which casts to 0 and makes
            // GetTimer return empty.
            int DTime = (int)(m_TimeLeft % 11);
            if (m_CurrentTime > m_TimeFireBullet)
            {
                m_CurrentTime = 0.0f;
                // A missed shot is not kept: the interval restarts even if Fire1 is up, so the
                // next chance comes another 0.1 s later.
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
            Timer = DTime;
        }
        // In case of grenades:
        if (defenceActivated == true && weaponsActivated == false)
        {
            // Enable emitters according to given resource
            AttackObj.renderer.enabled = false;
            DefenceObj.renderer.enabled = true;

            m_TimeLeft -= Time.deltaTime;
            m_CurrentTime += Time.deltaTime;
            BarTime = (float)(m_TimeLeft % 11);
            int DTime = (int)(m_TimeLeft % 11);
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

            Timer = DTime;
        }
        // With both flags set, none of the three branches runs, and the renderers stay as they
        // were.
        if (defenceActivated == false && weaponsActivated == false)
        {
            AttackObj.renderer.enabled = false;
            DefenceObj.renderer.enabled = false;
        }
    }
    public float GetFireTime()
    {
        return BarTime;
    }
	public void AddPoints(int points)
	{
		m_DamageDone += points;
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
        if (Input.GetButton("Fire1"))
        {
            // The position comes from bulletSpawn, but the rotation and push direction come from
            // SpawnRot1; bulletSpawn2 and SpawnRot2 work the same way for the second bullet.
            var bullet = (Transform)Instantiate(BulletPlayer, bulletSpawn.transform.position, SpawnRot1.transform.rotation); //je moet de rotatie van het object mee geven!
            bullet.rigidbody.AddForce(SpawnRot1.transform.forward * speed);
            var bullet2 = (Transform)Instantiate(BulletPlayer, bulletSpawn2.transform.position, SpawnRot2.transform.rotation);
            bullet2.rigidbody.AddForce(SpawnRot2.transform.forward * speed);
        }
    }

    public void Defend()
    {
        if (Input.GetButton("Fire2"))
        {

            var grenade = (Transform)Instantiate(Grenade, grenadeSpawn.transform.position, grenadeSpawn.transform.rotation);
            // Integer division halves speed: speed 1001 gives 500 up and 500 along world -z.
            grenade.rigidbody.AddForce(new Vector3(0, speed / 2, (speed / 2) * -1));
       }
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
