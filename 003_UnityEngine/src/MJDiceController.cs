/*
 * Plays a dice-roll animation chosen from the two dice values in the room state and announces when
 * it has finished. Either subscribed event selects and starts a clip, and the hold-cards path also
 * plays the dice sound. Update then polls the animator and raises DICE_ACTION_COMPELET once the
 * clip's normalized time reaches one.
 */
using UnityEngine;

public class MJDiceController : MonoBehaviour {
    public AnimationClip[] animations;
    private Animator animator;
	private MJRoomState state;
	private bool isPlayAnimation = false;
	void Start () {
        animator = GetComponent<Animator>();
        MJActionController.DICE_ACTION += ShowDiceAction;
		MJRoomHoldCardsAction.Event += ShowHFDiceAction;
	}
		
	void OnDestroy()
	{
		MJActionController.DICE_ACTION -= ShowDiceAction; 
		MJRoomHoldCardsAction.Event -= ShowHFDiceAction;
	}
	private bool IsHF = false;
	private void ShowHFDiceAction(MJRoomHoldCardsAction obj)
	{
        state = (MJRoomState)GameManager.Instance.currentState;
		IsHF = false;
		isPlayAnimation = true;
		// The clip name is the two values concatenated, e.g. 3 and 5 give "35"; a name with no
		// matching clip falls back to "16".
		string animationName = state.countList[0]+""+state.countList[1];
		bool isFind = false;
		foreach(AnimationClip clip in animations)
		{
			if(clip.name == animationName)
			{
				isFind = true;
			}
		}
		if(!isFind){
			animationName = "16";
		}
        animator.Play(animationName);
        // Evaluating with zero time makes the requested state current at once, so Update reads the
        // new clip's progress rather than the previous one's.
        animator.Update(0);
        AudioClip diceClip = ResourceMgr.Load<AudioClip>(SoundPath.GetSeZiPath());
        AudioManager.GetIntance().PlayObj(diceClip);
	}

    public void ShowDiceAction()
    {
        state = (MJRoomState)GameManager.Instance.currentState;
		IsHF = false;
		isPlayAnimation =true;
		string animationName = state.countList[0]+""+state.countList[1];
		bool isFind = false;
		foreach(AnimationClip clip in animations)
		{
			if(clip.name == animationName)
			{
				isFind = true;
			}
		}
		if(!isFind){
			animationName = "16";
		}
        animator.Play(animationName);
        animator.Update(0);
    }
    public static System.Action DICE_ACTION_COMPELET;
    // Update is called once per frame
    void Update () {
        if (animator == null)
            return;
         
		AnimatorStateInfo info = animator.GetCurrentAnimatorStateInfo(0);
		// isPlayAnimation is cleared on completion, so the event fires once per roll.
		if(!IsHF && isPlayAnimation)
		{
            if (info .normalizedTime >= 1f)
            {
                isPlayAnimation = false;
                if (DICE_ACTION_COMPELET != null)
                    DICE_ACTION_COMPELET();
            }
            
		}

	}
	
}
