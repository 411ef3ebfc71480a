/*
 * A state machine behaviour that, whenever its animator state exits, passes the animator's
 * transform to the AnimatorEnd delegate if one is set.
 */
using System;
using UnityEngine;

/// <summary>
/// Animtor结束回调
/// </summary>
public class AnimatorEndEvent : StateMachineBehaviour 
{

    public Action<Transform> AnimatorEnd;

    override public void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) 
    {
        if (AnimatorEnd != null)
        {
            AnimatorEnd(animator.transform);
        }
    }

}
