/// <summary>
/// Whether the session runs or is paused; a new field holds Running.
/// </summary>
public enum GameState {

    Running,
    Paused
}
