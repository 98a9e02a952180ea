/*
 * Counts a number down on this object's Text and on t5's Text, restarting from startVal at zero,
 * until i_wait seconds pass; then both go blank and a random result appears 0.3 seconds later.
 * OnEnable resets everything, so each enable replays the sequence.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextEnable : MonoBehaviour {

    public int startVal;
    public int endVal;
    float val;
    int resultVal;
    float waitingVal;
    public float i_wait;
    public bool b_start;
    public GameObject t5;
	// Use this for initialization
	void OnEnable () {
        // Integer Random.Range excludes its second argument, so endVal 1 and startVal 10 give 1 to
        // 9.
        resultVal = Random.Range(endVal, startVal);
        waitingVal = 0;
        b_start = false;
        val = startVal;
        gameObject.GetComponent<Text>().text = "" + startVal;
        t5.GetComponent<Text>().text = "" + startVal;
    }
	
	// Update is called once per frame
	void Update () {
        waitingVal += Time.deltaTime;
        if (!b_start)
        {
            if (val > 0)
            {
                // Drops 20 per second, about 0.33 per frame at 60 fps.
                val -= Time.deltaTime * 20;
                gameObject.GetComponent<Text>().text = "" +(int)val;
                t5.GetComponent<Text>().text = "" + (int)val;
            }
            else
            {
                val = startVal;
            }
            
            if(waitingVal >= i_wait)
            {
                // Setting b_start stops further Update work, so showText is scheduled once per
                // enable.
                b_start = true;
                gameObject.GetComponent<Text>().text = "" ;
                t5.GetComponent<Text>().text = "";
                Invoke("showText", 0.3f);
            }
        }
	}

    void showText()
    {
        gameObject.GetComponent<Text>().text = "" + resultVal;
        t5.GetComponent<Text>().text = "" + resultVal;
    }
}
