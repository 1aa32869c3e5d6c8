/// <summary>
/// The listener signature; dispatchEvent always passes null as the sender.
/// </summary>
public delegate void GameEventHandler(object sender, GameEvent evt);
