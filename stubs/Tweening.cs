// Stand-in for the DOTween plugin of the Unity engine: only its namespace is imported, no member is used.
namespace DG.Tweening
{
    internal class DOTween
    {
    }
}
