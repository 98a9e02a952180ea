/*
 * Blinks a sprite forever: after each wait of onOffAfterTime seconds it shows spritesToToggle[1],
 * waits again, restores spritesToToggle[0] and plays an AudioSource if present, using a
 * SpriteRenderer when one exists and a UI Image otherwise.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Toggle_Sprite : MonoBehaviour {


	public Sprite[] spritesToToggle;
	public bool onOffRandomly;
	[Range(0.0f,5.0f)]
	public float onOffAfterTime = 1;
	public float minRange = 1;
	public float maxRange = 3;

	void  OnEnable (){
		if(onOffRandomly){
			// Overrides the inspector value with a random float between minRange and maxRange,
			// drawn anew on each enable.
			onOffAfterTime = Random.Range(minRange, maxRange);
		}

		// One cycle spans two waits, so with onOffAfterTime 1 it repeats every two seconds.
		StartCoroutine(Toggle());
	}

	public IEnumerator Toggle (){
		while(true){
			yield return new WaitForSeconds(onOffAfterTime);

			if(gameObject.GetComponent<SpriteRenderer>() == null){
				//UI Sprite
				gameObject.GetComponent<Image>().sprite = spritesToToggle[1];
				yield return new WaitForSeconds(onOffAfterTime);
				gameObject.GetComponent<Image>().sprite = spritesToToggle[0];

				if(gameObject.GetComponent<AudioSource>() != null){
					gameObject.GetComponent<AudioSource>().Play();
				}
			}
			else{
				gameObject.GetComponent<SpriteRenderer>().sprite = spritesToToggle[1];
				yield return new WaitForSeconds(onOffAfterTime);
				gameObject.GetComponent<SpriteRenderer>().sprite = spritesToToggle[0];

				if(gameObject.GetComponent<AudioSource>() != null){
					gameObject.GetComponent<AudioSource>().Play();
				}
			}
		}
	}
}
