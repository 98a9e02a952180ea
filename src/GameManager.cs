/*
 * Holds game-wide state in one lazily created object that every caller reaches through Instance,
 * so values persist across scene loads.
 */
using UnityEngine;

public class GameManager {
	private static GameManager instance;
	public bool check;
	public int unlock1 = 3;
	public int unlock2 = 3;
	public int unlock3 = 3;
	public int i_is_getInt;
	public bool b_tab_1, b_tab_2, b_tab_3, b_tab_4, b_tab_5;
	public bool b_gift_p_1, b_gift_p_2, b_gift_p_3, b_gift_p_4, b_gift_p_5, b_gift_p_6, b_gift_p_7, b_gift_p_8, b_gift_p_9;
	public Vector3 is_old_position;
	public bool b_is_tf;
	public float f_is_scaling;
	public int baby;
	public int scene;
	public int gender1;
	public int ctr;
	public int ct,ctr2,ct2,ct3;
	public int layercount;
	public int babyno;
	public int stitchno;
	public int noOfBubbles;
	/// <summary>
	/// soapFlag and spongeflag start false, so lather first plays only after a release or an
	/// out-of-area drag frame sets them true.
	/// </summary>
	public bool fg1, fg2,fg,fg3,fromMain,fromSpash,soapFlag,spongeflag;
	public int spNo;
	private GameManager() {
	}

	public static GameManager Instance {
		get {
			if (instance == null) {
				// Built on first access; the private constructor makes Instance the only source.
				instance = new GameManager ();
			}
			return instance;
		}
	}
}
