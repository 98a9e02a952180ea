/*
 * Each time the object is enabled, it waits one second, tweens the object to local position pos
 * with an overshooting ease, plays a move sound and starts an endless 1.1x scale pulse. The object
 * named play is also given a 1.2x pulse.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;


public class MoveBtns : MonoBehaviour
{
	public Vector3 pos;
    void OnEnable()
    {
		StartCoroutine("Move");
    }
	IEnumerator Move()
	{
		
		yield return new WaitForSeconds (1f);
		iTween.MoveTo (this.gameObject, iTween.Hash ("position", pos, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
		MainScr.moveSounds ();
		iTween.ScaleTo (this.gameObject, iTween.Hash ("scale", new Vector3 (1.1f, 1.1f,1f), "time",1.0f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		if(this.gameObject.transform.name=="play")
		{
		iTween.ScaleTo (this.gameObject, iTween.Hash ("scale", new Vector3 (1.2f, 1.2f,1f), "time",1f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
	}
	void Update()
	{
	}
}
