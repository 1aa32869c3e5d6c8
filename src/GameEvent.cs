/// <summary>
/// An empty base for dispatched events; subclasses carry the payload, such as an item id.
/// </summary>
public class GameEvent
{
}
