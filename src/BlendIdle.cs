/*
 * Each time its animator state is entered, picks a random idle blend value and counts entries on
 * the object's HorseController toward sleep.
 */
using UnityEngine;

public class BlendIdle : StateMachineBehaviour
{
    public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
    {
        animator.SetFloat("HorseFloat", Random.Range(0.0f, 4.0f));

        if (animator.GetComponent<HorseController>())
        {
            animator.GetComponent<HorseController>().SleepCount = animator.GetComponent<HorseController>().SleepCount + 1;
            // The comparison is strict, so with GoToSleep at 3, Sleep is set on the fourth entry
            // and counting restarts at zero.
            if (animator.GetComponent<HorseController>().SleepCount > animator.GetComponent<HorseController>().GoToSleep)
            {
                animator.GetComponent<HorseController>().Sleep = true;
                animator.GetComponent<HorseController>().SleepCount = 0;
            }
        }
    }
}
