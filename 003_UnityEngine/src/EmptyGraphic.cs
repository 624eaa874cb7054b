using UnityEngine.UI;

/// <summary>
/// An invisible graphic: it draws nothing and only makes its object a click target.
/// </summary>
public class EmptyGraphic : Graphic
{
}
