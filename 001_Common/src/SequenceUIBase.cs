/*
 * Queued pop-up base. ShowSequenceUI activates the object, and each disable raises Closed so that
 * GUIManager can show the next queued UI.
 */
using System;

public abstract class SequenceUIBase : UIBase, ISequenceUI
{

    public event Action Closed; 

    public void ShowSequenceUI()
    {
        gameObject.SetActive(true);
    }
    
    public override void OnDisable()
    {
        base.OnDisable();
        if (Closed != null)
        {
            Closed();
        }
    }

    
}
