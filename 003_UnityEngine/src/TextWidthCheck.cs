/*
 * Sets the text on a sibling EmojiText and enables the LayoutElement once its preferred width
 * exceeds 512; it is never disabled again here.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextWidthCheck : MonoBehaviour
{
	private LayoutElement element;

	private EmojiText textField;

	private void Awake()
	{
		element = GetComponent<LayoutElement>();
		textField = GetComponent<EmojiText>();
	}

	public void SetText(string text)
	{
		textField.text = text;
		if (textField.preferredWidth > 512f)
		{
			element.enabled = true;
		}
	}
}
