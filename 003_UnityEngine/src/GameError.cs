/*
 * Shows an error text through MessageBox.MsgBox4 and invokes the optional action from the box's
 * callback.
 */
using UnityEngine;

public class GameError
{
    public GameError()
    {

    }

    public static void OnGameError(System.Action action, string error)
    {
        MessageBox.MsgBox4(error, false, b=> {
            if (action != null)
            {
                action();
            }
        });
    }
}
