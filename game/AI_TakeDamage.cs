/*
 * Tracks an AI car's health and who damaged it, and wrecks the car when health runs out. Each
 * collision with a named player or enemy car or bullet costs 0.5 health and credits that source's
 * own tally. Update starts CheckHealth every frame. Once health is at or below zero, CheckHealth
 * clamps it, spawns explosions, freezes rotation and pushes the body with a shrinking upward
 * force, then after five seconds drops Car to local y -500. The getters report values cut to whole
 * numbers.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
[Serializable]
public class AI_TakeDamage : MonoBehaviour {
    public float TotalHealth = 100;
    public float m_DamagePlayer = 0;
    public float m_DamageGreen = 0;
    public float m_DamageRed = 0;
    public float m_DamageBlack = 0;
    public Transform Explosion;
    private int Fall = 5000;
    public GameObject Car;
    private float m_CurrentTime = 0.0f;

	// Update is called once per frame
    void Update()
    {
        // A new coroutine starts each frame, so while health is zero the body of CheckHealth runs
        // once per frame and each run schedules its own five-second move.
        StartCoroutine(CheckHealth());
    }
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "DodgePlayer")
        {
            // Health is checked after the deduction, so the hit that brings it to zero or below,
            // and any hit after that, credits 100 instead of 5.
            SetDamage(0.5f);
            if (TotalHealth <= 0)
                m_DamagePlayer += 100;
            else
                m_DamagePlayer += 5;
        }
        else if (collision.gameObject.name == "Enemy_Green")
        {
            SetDamage(0.5f);
            if (TotalHealth <= 0)
                m_DamageGreen += 100;
            else
                m_DamageGreen += 5;
        }
        else if (collision.gameObject.name == "Enemy_Red")
        {
            SetDamage(0.5f);
            if (TotalHealth <= 0)
                m_DamageRed += 100;
            else
                m_DamageRed += 5;
        }
        else if (collision.gameObject.name == "Enemy_Black")
        {
            SetDamage(0.5f);
            if (TotalHealth <= 0)
                m_DamageBlack += 100;
            else
                m_DamageBlack += 5;
        }

        else if (collision.gameObject.name == "BulletPlayer")
        {
            SetDamage(0.5f);
            if (TotalHealth <= 0)
                m_DamagePlayer += 100;
            else
                m_DamagePlayer += 5;
        }
        else if (collision.gameObject.name == "BulletGreen")
        {
            SetDamage(0.5f);
            if (TotalHealth <= 0)
                m_DamageGreen += 100;
            else
                m_DamageGreen += 5;
        }
        else if (collision.gameObject.name == "BulletRed")
        {
            SetDamage(0.5f);
            if (TotalHealth <= 0)
                m_DamageRed += 100;
            else
                m_DamageRed += 5;
        }
        else if (collision.gameObject.name == "BulletBlack")
        {
            SetDamage(0.5f);
            if (TotalHealth <= 0)
                m_DamageBlack += 100;
            else
                m_DamageBlack += 5;
        }

        

    }
    public void SetDamage(float value)
    {
        TotalHealth -= value;
    }
    
    public void AddPoints(string name, float value)
    {
        // The names must match exactly and are case-sensitive; any other name adds nothing, and
        // there is no player branch here.
        if(name == "Red")
            m_DamageRed += value;
        if(name == "Green")
            m_DamageGreen += value;
        if(name == "Black")
            m_DamageBlack += value;
        
    }
    
    IEnumerator CheckHealth()
    {
        if (TotalHealth <= 0)
        {
            print("Destroyed");
            TotalHealth = 0;
            m_CurrentTime += Time.deltaTime;
            Fall += 5000;
            //Boom, with effect
            if (m_CurrentTime > 0.25f)
            {
                Instantiate(Explosion, transform.position, transform.rotation);
                m_CurrentTime = 0.0f;
            }

            rigidbody.freezeRotation = true;
            // Fall starts at 5000 and gains 5000 on each dead frame, so the lift runs 85000, 80000
            // and so on, reaching zero on the 18th frame and pointing down after that.
            rigidbody.AddForce(new Vector3(0, 95000 - Fall, 0));
            yield return new WaitForSeconds(5);

            Car.transform.localPosition = new Vector3(0, -500, 0);
        }
        yield return new WaitForSeconds(1);
        
    }
    public float GetHealth()
    {
        // The value is truncated toward zero and then widened back to float, so 99.5 reports 99.
        return (int)TotalHealth;
    }
    public float GetPlayerDamage()
    {
        return (int)m_DamagePlayer;
    }
    public float GetGreenDamage()
    {
        return (int)m_DamageGreen;
    }
    public float GetBlackDamage()
    {
        return (int)m_DamageBlack;
    }
    public float GetRedDamage()
    {
        return (int)m_DamageRed;
    }
    public void AddHealth(float add)
    {
        TotalHealth += add;
    }
    public void SetHealth(float health)
    {
        TotalHealth = health;
    }
}
