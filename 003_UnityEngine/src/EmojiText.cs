using UnityEngine.UI;

/// <summary>
/// A Text whose string may hold emoji characters, as used by the chat emoji picker.
/// </summary>
public class EmojiText : Text
{
}
