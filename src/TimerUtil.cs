using System;
using UnityEngine;

// Runs an action once, a number of seconds of game time later.
public class TimerUtil : MonoBehaviour
{
    private float m_time;
    private Action m_action;

    public static void In(float seconds, Action action)
    {
        TimerUtil timer = new GameObject("TimerUtil").AddComponent<TimerUtil>();
        timer.m_time = Time.time + seconds;
        timer.m_action = action;
    }

    void Update()
    {
        if (Time.time >= m_time)
        {
            Destroy(gameObject);
            m_action();
        }
    }
}
