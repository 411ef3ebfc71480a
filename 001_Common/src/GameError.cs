/*
 * Shows error in a message box and, when the box's callback fires, runs action if it is set,
 * ignoring the bool.
 */
using System;

public class GameError
{
    public static void OnGameError(Action action, string error)
    {
        MessageBox.MsgBox(error, null, false, delegate (bool b)
        {
            if (action != null)
            {
                action();
            }
        });
    }
}
