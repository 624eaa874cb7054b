/// <summary>
/// Holds the current State; ChangeTo swaps it synchronously, so currentState is the new state as
/// soon as ChangeTo returns (and already during the new state's Enter).
/// </summary>
public class FiniteStateMachine
{
    public State currentState { get; private set; }

    public FiniteStateMachine()
    {
    }

    public void ChangeTo<T>() where T : State, new()
    {
        State old = currentState;
        if (!ReferenceEquals(old, null))
        {
            old.Exit(this);
        }
        currentState = new T();
        currentState.Enter(this);
    }
}
