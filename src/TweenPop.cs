/*
 * After init, scales the object linearly from "from" to "to" over duration seconds, then stops.
 */
using UnityEngine;

public class TweenPop : MonoBehaviour
{
    public Vector3 from = new Vector3(0.8f, 0.8f, 1);
    public Vector3 to = Vector3.one;
    public float duration = 0.2f;
    /// <summary>
    /// A negative value means idle; init sets it to 0, and reaching the end sets it back to -1.
    /// </summary>
    float m_time = -1;

    public void init()
    {
        transform.localScale = from;
        m_time = 0;
    }

    void Update()
    {
        if (m_time < 0)
            return;
        m_time += Time.deltaTime;
        // Clamped so a long frame lands exactly on "to"; with duration 0.2 and 0.05 s elapsed, t
        // is 0.25.
        float t = Mathf.Clamp01(m_time / duration);
        transform.localScale = new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
        if (t >= 1)
            m_time = -1;
    }
}
