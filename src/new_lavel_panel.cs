/*
 * Animator state behaviour that holds the new_level integer of the object named new_level_panel at
 * 0. It writes the value on entering the state and on every update while in it.
 */
using UnityEngine;
public class new_lavel_panel : StateMachineBehaviour {
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        var panel = GameObject.Find("new_level_panel");
        Animator comanimator = panel.GetComponent<Animator>();
        comanimator.SetInteger("new_level", 0);
    }
    public override void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        var panel = GameObject.Find("new_level_panel");
        Animator comanimator = panel.GetComponent<Animator>();
        comanimator.SetInteger("new_level", 0);
    }
}
