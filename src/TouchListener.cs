using UnityEngine;

/// <summary>
/// A horizontal swipe over the screen: right shows the previous page, left the next.
/// </summary>
public class TouchListener : MonoBehaviour
{
    public CallBack_Void onPrevious;
    public CallBack_Void onNext;

    public void OnSwipe(float deltaX)
    {
        if (deltaX > 50 && onPrevious != null)
            onPrevious();
        else if (deltaX < -50 && onNext != null)
            onNext();
    }
}
