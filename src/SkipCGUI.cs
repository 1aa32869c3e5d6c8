/*
 * Ends the CG by calling mInf.overCg.
 */
using UnityEngine;

public class SkipCGUI : MonoBehaviour
{

    public void SkipCG()
    {
        LTUIInterface.instance.mInf.overCg();
    }
}
