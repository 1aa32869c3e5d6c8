/*
 * After init, moves the local position linearly from "from" to "to" over duration seconds, then
 * calls onFinished once.
 */
using UnityEngine;

public class TweenPosition : MonoBehaviour
{
    public Vector3 from;
    public Vector3 to;
    public float duration = 0.3f;
    public CallBack_Void onFinished;
    /// <summary>
    /// Below zero means idle. It is reset to -1 before onFinished runs, so the callback may call
    /// init to start the move again.
    /// </summary>
    float m_time = -1;

    public void init()
    {
        transform.localPosition = from;
        m_time = 0;
    }

    void Update()
    {
        if (m_time < 0)
            return;
        m_time += Time.deltaTime;
        float t = Mathf.Clamp01(m_time / duration);
        transform.localPosition = new Vector3(from.x + (to.x - from.x) * t, from.y + (to.y - from.y) * t, from.z + (to.z - from.z) * t);
        if (t >= 1)
        {
            m_time = -1;
            if (onFinished != null)
                onFinished();
        }
    }
}
