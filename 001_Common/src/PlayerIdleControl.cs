/*
 * Counts OnStateUpdate calls in this state; after 561 it sets idle to a random 1–100 and restarts,
 * and entering the state resets idle to 0.
 */
using UnityEngine;

public class PlayerIdleControl : StateMachineBehaviour
{

    int delayTime;
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetInteger("idle", 0);
        delayTime = 0;
    }
    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        if (delayTime > 560)
        {
            delayTime = 0;
            animator.SetInteger("idle", Random.Range(1, 101));
        }
        else
        {
            delayTime++;
        }
    }
}
