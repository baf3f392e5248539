/// <summary>
/// Message type names, kept as constants so senders and listeners match.
/// </summary>
public static class GameMessages {

    public const string TowerClaimed = "TowerClaimed";
}
