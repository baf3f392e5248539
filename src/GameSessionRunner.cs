/// <summary>
/// Session-wide state, reached through the Instance that Singleton's Awake sets.
/// </summary>
public class GameSessionRunner : Singleton<GameSessionRunner> {

    public GameState CurrentState;
}
