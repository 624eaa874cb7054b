using UnityEngine;

/// <summary>
/// Base of every UI panel. LayerFront is the panel's content root (a child named "LayerFront",
/// or the panel itself when it has none) and is set before OnAwake. InitUI and OnAddListener run
/// once the panel starts, after the loader's callback has filled it in; OnAddListener runs again
/// on every later enable and OnRemoveListener on every disable, destroy included.
/// </summary>
public class UIBase : MonoBehaviour
{
    protected Transform LayerFront;

    private bool isStarted;

    /// <summary>
    /// How GUIManager treats the panel when it is a child: Normal children close with their page.
    /// </summary>
    public virtual ChildType ChildType
    {
        get { return ChildType.Normal; }
    }

    protected virtual void Awake()
    {
        LayerFront = transform.Find("LayerFront");
        if (LayerFront == null)
        {
            LayerFront = transform;
        }
        OnAwake();
    }

    void Start()
    {
        InitUI();
        isStarted = true;
        OnAddListener();
    }

    public virtual void OnAwake()
    {
    }

    protected virtual void InitUI()
    {
    }

    protected virtual void OnAddListener()
    {
    }

    protected virtual void OnRemoveListener()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnEnable()
    {
        // The first enable comes before Start; Start adds the listeners then.
        if (isStarted)
        {
            OnAddListener();
        }
    }

    public virtual void OnDisable()
    {
        if (isStarted)
        {
            OnRemoveListener();
        }
    }
}
