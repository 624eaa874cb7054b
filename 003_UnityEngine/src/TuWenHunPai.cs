using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Message text that may carry emoji; it writes the text into the Text on the same object.
/// </summary>
public class TuWenHunPai : MonoBehaviour
{
    public void InputText(string text)
    {
        GetComponent<Text>().text = text;
    }
}
