/*
 * Toggles between the open and closed ground objects and plays the chosen one's animation
 * alongside a matching role animation; each play method makes the role visible first.
 */
using UnityEngine;

public class MapRoleAni : MonoBehaviour
{
    public GameObject rlGroundOpen;
    public GameObject rlGroundClose;
    public GameObject rlRole;

    /// <summary>
    /// Makes the open ground the visible one again without playing any animation or changing the
    /// role.
    /// </summary>
    public void Reset()
    {
        rlGroundClose.SetActive(false);
        rlGroundOpen.SetActive(true);

    }
    public void PlayGroundOpen()
    {
        rlRole.SetActive(true);

        rlGroundOpen.SetActive(true);
        rlGroundClose.SetActive(false);
        rlGroundOpen.GetComponent<Animation>().Play();
        rlRole.GetComponent<Animation>().Play("map_down");
    }
    public void PlayGroundClose()
    {
        rlRole.SetActive(true);

        rlGroundOpen.SetActive(false);
        rlGroundClose.SetActive(true);
        rlGroundClose.GetComponent<Animation>().Play();
        rlRole.GetComponent<Animation>().Play("map_jump");
    }
}
