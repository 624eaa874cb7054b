/// <summary>
/// A state of the FiniteStateMachine. It is a UnityEngine.Object so that states can call the
/// Object statics such as DestroyImmediate directly.
/// </summary>
public class State : UnityEngine.Object
{
    public virtual void Enter(FiniteStateMachine stateMachine)
    {
    }

    public virtual void Exit(FiniteStateMachine stateMachine)
    {
    }
}
