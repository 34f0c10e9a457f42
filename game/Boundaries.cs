/*
 * Watches a trigger volume for one car collider. If that car stays inside for more than two
 * seconds, it moves the whole car to a waypoint, and a static flag on GUI_OutOfBoundaries shows a
 * warning meanwhile.
 */
using UnityEngine;
using System;

[Serializable]
public class Boundaries : MonoBehaviour {
    public bool m_IsTriggered = false;
    public float m_dTime = 0.0f;

    public float m_StartTime = 0.0f;
    public GameObject m_CarObject;

    public GameObject m_FullCar;
    public GameObject m_WayPoint;

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject == m_CarObject && m_IsTriggered == false)
        {
            GUI_OutOfBoundaries.EnableOutOfBounds(true);
            m_IsTriggered = true;
            m_dTime = 0.0f;
            m_StartTime = Time.deltaTime;
        }
    }

    void OnTriggerExit(Collider col)
    {
        // The flag clears when any collider leaves, not only m_CarObject.
        m_IsTriggered = false;
        GUI_OutOfBoundaries.EnableOutOfBounds(false);
    }
    void Update()
    {
        if (m_IsTriggered == true)
        {
            m_dTime += Time.deltaTime;
            // m_dTime is not reset here, so the move repeats each frame until OnTriggerExit clears
            // the flag.
            if (m_dTime > 2.0f)
            {
                // The car is lifted 1.5 units above the waypoint and given the waypoint's
                // rotation.
                Vector3 newCarGroupPosition = new Vector3(m_WayPoint.transform.position.x, m_WayPoint.transform.position.y+1.5f, m_WayPoint.transform.position.z);
                Vector3 newCarGroupRotation = new Vector3(m_WayPoint.transform.eulerAngles.x, m_WayPoint.transform.eulerAngles.y, m_WayPoint.transform.eulerAngles.z);
               //setting new position and rotation
                m_FullCar.transform.localPosition = newCarGroupPosition;
                m_FullCar.transform.localEulerAngles = newCarGroupRotation;
                print("TestBounds:" + m_dTime);
                GUI_OutOfBoundaries.EnableOutOfBounds(false);
            }
          
        }

    }

}
