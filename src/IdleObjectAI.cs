/*
 * Plays a looping animation on the assigned hero model at Start, so MyHeroModel must be set by
 * then, and destroys model and object on death. Start reads the animation id only once, so
 * DelayPlayAnimation changes what plays only if called before Start.
 */
using UnityEngine;

public class IdleObjectAI : MonoBehaviour {

    public player.Model MyHeroModel = null;
    int _animateID = player.Model.IDLE;

	// Use this for initialization
	void Start () 
    {
        MyHeroModel.playAnimation(_animateID, WrapMode.Loop, 1.0f);
	}

    public void DelayPlayAnimation(int animate)
    {
        _animateID = animate;
    }

    void delayPlay()
    {

    }

    public void DoDeath()
    {
        if (null != MyHeroModel)
        {
            MyHeroModel.destroy();
        }
        MyHeroModel = null;
        UnityEngine.GameObject.Destroy(this.gameObject);
    }

	// Update is called once per frame
	void Update () {
        
	}

}
