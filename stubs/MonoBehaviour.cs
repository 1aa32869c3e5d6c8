// Stand-in for the Unity engine: MonoBehaviour (coroutines and invokes are run by Host).
using System.Collections;

namespace UnityEngine
{
    /// <summary>
    /// Each call forwards to Host with this behaviour as its owner.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine, null);
        public Coroutine StartCoroutine(string methodName, object value) => Host.StartCoroutine(this, methodName, value);
        public void StopCoroutine(string methodName) => Host.StopCoroutines(this, methodName);
        public void StopAllCoroutines() => Host.StopCoroutines(this, null);
        public void Invoke(string methodName, float time) => Host.Invoke(this, methodName, time);
        public void CancelInvoke(string methodName) => Host.CancelInvoke(this, methodName);
    }
}
