/// <summary>
/// Lifetime of a child panel in GUIManager. Normal children close when a new page is loaded;
/// LoadingWindow children stay across page loads and close with CloseAllUI; Retain children are
/// never closed by GUIManager and close themselves.
/// </summary>
public enum ChildType
{
    Normal,
    LoadingWindow,
    Retain,
}
