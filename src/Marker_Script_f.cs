/*
 * Drives drag-to-finish tools, with one script shared by many tool objects; each object picks its
 * behaviour by comparing its GameObject name. OnMouseDown starts that tool's sound, particles or
 * laser beam and stops the looping hand hint. OnMouseDrag moves the tool along one axis toward a
 * fixed limit and finishes the step when the limit is reached. OnMouseUp restarts the hint while
 * the step is still unfinished. Finishing stops sounds, hides Next_Packet and the hint, returns
 * the tool to pos and destroys this component, which ends all mouse handling for that object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Marker_Script_f : MonoBehaviour
{
	public float moveAway;
	/// <summary>
	/// Its SpriteRenderer is switched off by any 2D collision. On finish, some branches move it to
	/// pos1 and raise its sorting order.
	/// </summary>
	public GameObject Marker_icon;
	/// <summary>
	/// Its SpriteRenderer is switched on by the same collision that hides Marker_icon.
	/// </summary>
	public GameObject Marker;
	public GameObject Current_Packet;
	public GameObject Next_Packet;

	private Vector2 offset;
	/// <summary>
	/// Depth passed as z to ScreenToWorldPoint, so the cursor maps to a point 10 units in front of
	/// the main camera.
	/// </summary>
	private float distance = 10;
	Vector3 initialPos = new Vector3(0, 0, 0);
	public GameObject indication;
	public GameObject markerLine;
	/// <summary>
	/// Local position the tool snaps or tweens back to once its step is finished.
	/// </summary>
	public  Vector3 pos;
	/// <summary>
	/// Local position given to Marker_icon on finish, in the branches that move the icon.
	/// </summary>
	public  Vector3 pos1;
	public bool b_left;
	/// <summary>
	/// Gates all three mouse handlers. OnEnable sets it true, so each time the object is enabled
	/// the handlers are armed again.
	/// </summary>
	public bool enablescr;
	float x,y,z;
	public string funtio;
	public float val;
	/// <summary>
	/// Shows both packets each time the object is enabled. Finish branches hide Next_Packet again,
	/// and markerTool3 also hides Current_Packet.
	/// </summary>
	void OnEnable()
	{
		enablescr = true;
		Current_Packet.SetActive (true);
		Next_Packet.SetActive (true);
	}
	void Start()
	{
		initialPos = this.gameObject.transform.position;
	}
	/// <summary>
	/// Every branch clamps one axis between a fixed limit and the tool's current coordinate, so the
	/// tool can only move toward the limit and never back. Example for markerTool2 at x = 0: a
	/// cursor at -1 gives Clamp(-1, -2.82, 0) = -1; a cursor at 0.5 gives 0, so the tool stays put;
	/// a cursor at -5 gives -2.82, which passes the finish test. The names are tested in a row with
	/// no else, but any one name matches at most one branch.
	/// </summary>
	void OnMouseDrag()
	{
		if (enablescr) 
		{

			Vector3 screenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, distance);
			Vector3 curPosition = Camera.main.ScreenToWorldPoint (screenPoint);

		if (this.gameObject.transform.name == "markerTool2") {

				transform.position = new Vector2 (Mathf.Clamp (curPosition.x + offset.x, -2.82f, transform.position.x), transform.position.y);
				if (transform.localPosition.x <= -2.82f) {                                             
					this.gameObject.GetComponent<AudioSource>().Stop();
					GameObject.Find("Particle4").GetComponent<AudioSource>().Play();
					Debug.Log ("done");
					// Destroy removes the component at the end of the frame, so the lines below
					// still run. After that, no mouse callbacks reach this script, so OnMouseUp
					// cannot restart the hint for a finished tool.
					Destroy (this.gameObject.GetComponent<Marker_Script_f> ());

					Marker_icon.transform.localPosition = pos1;
					this.gameObject.transform.localPosition = pos;
					// Sorting order 30 draws the tool and its icon above sprites on the same layer
					// that have a lower order.
					this.gameObject.GetComponent<SpriteRenderer>().sortingOrder=30;
					Marker_icon.GetComponent<SpriteRenderer>().sortingOrder=30;
					// hand4 is hidden through its renderer rather than deactivated, so later
					// GameObject.Find calls can still reach it, since Find only sees active
					// objects.
					GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=false;
					Next_Packet.SetActive (false);

				}
			}
			if (this.gameObject.transform.name == "markerTool1") {

				transform.position = new Vector2 (Mathf.Clamp (curPosition.x + offset.x, -3.4f, transform.position.x), transform.position.y);
				if (transform.localPosition.x <= -3.4f) {                                             
					Debug.Log ("done");
					this.gameObject.GetComponent<AudioSource>().Stop();
					GameObject.Find("Particle4").GetComponent<AudioSource>().Play();
					Destroy (this.gameObject.GetComponent<Marker_Script_f> ());

					Marker_icon.transform.localPosition = pos1;
					this.gameObject.transform.localPosition = pos;
					this.gameObject.GetComponent<SpriteRenderer>().sortingOrder=30;
					Marker_icon.GetComponent<SpriteRenderer>().sortingOrder=30;
					GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=false;
					Next_Packet.SetActive (false);

				}
			}
			if (this.gameObject.transform.name == "marker1") {
				// marker1 moves right. The clamp floor is its current x and the ceiling is 2.8,
				// and the step finishes once local x reaches 2.8.
				transform.position = new Vector2(Mathf.Clamp (curPosition.x + offset.x,transform.position.x,2.8f),transform.position.y);
				if (transform.localPosition.x >= 2.8f) {

					Debug.Log ("done");
					GameObject.Find ("markerS").GetComponent<AudioSource> ().Stop ();
					Destroy (this.gameObject.GetComponent<Marker_Script_f> ());
					// Unlike the tool-panel branches, which snap to pos, these tools tween back to
					// pos over 1 second.
					iTween.MoveTo (this.gameObject, iTween.Hash ("position", pos, "time", 1f, "islocal", true, "easetype", iTween.EaseType.easeInOutBack));
					MainScr.moveSounds ();
					// The coroutine is started by its string name on the SurguryS found on Sur, so
					// the string must match that method's name exactly.
					GameObject.Find ("Sur").GetComponent<SurguryS> ().StartCoroutine ("MarkerEnd");
					Next_Packet.SetActive (false);
					GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=false;
				}
			}
			if (this.gameObject.transform.name == "cutter1") {
				transform.position = new Vector2(Mathf.Clamp (curPosition.x + offset.x,-2.87f,transform.position.x),transform.position.y);
				if (transform.localPosition.x <= -2.87f) {

					Debug.Log ("done");
					GameObject.Find ("cutterS").GetComponent<AudioSource> ().Stop ();
					Destroy (this.gameObject.GetComponent<Marker_Script_f> ());
					iTween.MoveTo (this.gameObject, iTween.Hash ("position", pos, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
					MainScr.moveSounds ();
					GameObject.Find ("Sur").GetComponent<SurguryS> ().StartCoroutine ("CutterEnd");
					Next_Packet.SetActive (false);
					GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=false;
				}
			}
			if (this.gameObject.transform.name == "lasertool") {
				// The laser's limit of 0.15 is also its finish point.
				transform.position = new Vector2(Mathf.Clamp (curPosition.x + offset.x,0.15f,transform.position.x),transform.position.y);
				if (transform.localPosition.x <= 0.15f) {

					Debug.Log ("done");
				GameObject.Find ("lazerS").GetComponent<AudioSource> ().Stop ();
					// Shrinks l1 to zero width and height in 0.1 s, so the beam disappears as the
					// step ends.
					iTween.ScaleTo (GameObject.Find ("l1"), iTween.Hash ("scale",new Vector3(0,0,1), "time", 0.1f, "easetype", iTween.EaseType.linear));
					Destroy (this.gameObject.GetComponent<Marker_Script_f> ());
					iTween.MoveTo (this.gameObject, iTween.Hash ("position", pos, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
					MainScr.moveSounds ();
					GameObject.Find ("Sur").GetComponent<SurguryS> ().StartCoroutine ("laserEnd");
					Next_Packet.SetActive (false);
					GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=false;
				}
			}
			if (this.gameObject.transform.name == "band11") {
				transform.position = new Vector2(Mathf.Clamp (curPosition.x + offset.x,-2.86f,transform.position.x),transform.position.y);
				if (transform.localPosition.x <= -2.86f) {

					Debug.Log ("done");
					GameObject.Find ("bandageS").GetComponent<AudioSource> ().Stop ();
					Destroy (this.gameObject.GetComponent<Marker_Script_f> ());
					iTween.MoveTo (this.gameObject, iTween.Hash ("position", pos, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
					GameObject.Find ("Sur").GetComponent<SurguryS> ().StartCoroutine ("bandageEnd");
					Next_Packet.SetActive (false);
					GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=false;
				}
			}
			if (this.gameObject.transform.name == "sideLayer1") {
				// sideLayer1 moves up only, clamped between its current y and 8.45, but it
				// finishes sooner, once local y reaches 1.69.
				transform.position = new Vector2(transform.position.x, Mathf.Clamp (curPosition.y + offset.y,transform.position.y, 8.45f));
				if (transform.localPosition.y >= 1.69f) {
					Debug.Log ("done");
					this.gameObject.GetComponent<AudioSource>().Stop();
					Destroy (this.gameObject.GetComponent<Marker_Script_f> ());
					Marker_icon.transform.localPosition = pos1;
					this.gameObject.transform.localPosition = pos;
					// The snap above has already carried the child with the tool. Setting parent
					// keeps the child's world position, so the child stays where it is under body
					// and no longer follows this tool.
					this.gameObject.transform.GetChild(0).gameObject.transform.parent = GameObject.Find("body").transform;
					GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=false;
					Next_Packet.SetActive (false);

				}
			}
			if (this.gameObject.transform.name ==	"sideLayer2") {
				// sideLayer2 moves down only, with a floor of -3.27, and finishes once local y is
				// at most -2.2. sideLayer3 below uses the same numbers.
				transform.position = new Vector2(transform.position.x, Mathf.Clamp (curPosition.y + offset.y,-3.27f, transform.position.y));
					if (transform.localPosition.y <= -2.2f) {
					Debug.Log ("done");
					this.gameObject.GetComponent<AudioSource>().Stop();
						Destroy (this.gameObject.GetComponent<Marker_Script_f> ());
					Marker_icon.transform.localPosition = pos1;
					this.gameObject.transform.localPosition = pos;
					this.gameObject.transform.GetChild(0).gameObject.transform.parent = GameObject.Find("body").transform;
					GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=false;
					Next_Packet.SetActive (false);
				}
			}
			if (this.gameObject.transform.name == "markerTool3") {

				transform.position = new Vector2 (Mathf.Clamp (curPosition.x + offset.x, -3.4f, transform.position.x), transform.position.y);
				if (transform.localPosition.x <= -3.4f) {   
					this.gameObject.GetComponent<AudioSource>().Stop();
					GameObject.Find("Particle4").GetComponent<AudioSource>().Play();
					Debug.Log ("done");
					Destroy (this.gameObject.GetComponent<Marker_Script_f> ());

					Marker_icon.transform.localPosition = pos1;
					this.gameObject.transform.localPosition = pos;
					GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=false;
					Next_Packet.SetActive (false);
					// Only markerTool3 also hides Current_Packet on finish. Unlike markerTool1,
					// which uses the same -3.4 limit, it also leaves sorting orders unchanged.
					Current_Packet.SetActive (false);
				}
			}

			if (this.gameObject.transform.name == "sideLayer3") {
				transform.position = new Vector2(transform.position.x, Mathf.Clamp (curPosition.y + offset.y,-3.27f, transform.position.y));
				if (transform.localPosition.y <= -2.2f) {
					Debug.Log ("done");
					this.gameObject.GetComponent<AudioSource>().Stop();
					Destroy (this.gameObject.GetComponent<Marker_Script_f> ());
					Marker_icon.transform.localPosition = pos1;
					this.gameObject.transform.localPosition = pos;
					this.gameObject.transform.GetChild(0).gameObject.transform.parent = GameObject.Find("body").transform;
					GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=false;
					Next_Packet.SetActive (false);
				}
			}
			if (this.gameObject.transform.name == "stiches") {

				transform.position = new Vector2 (Mathf.Clamp (curPosition.x + offset.x, -3.4f, transform.position.x), transform.position.y);
				// stiches clamps at -3.4 like the marker tools but finishes sooner, once local x
				// reaches -1.4, and it does not move an icon.
				if (transform.localPosition.x <= -1.4f) {                                             
					Debug.Log ("done");
					this.gameObject.GetComponent<AudioSource>().Stop();
					Destroy (this.gameObject.GetComponent<Marker_Script_f> ());
					this.gameObject.transform.localPosition = pos;
					this.gameObject.GetComponent<SpriteRenderer>().sortingOrder=30;
					GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=false;
					Next_Packet.SetActive (false);

				}
			}
			if (this.gameObject.transform.name == "bndge") {

				transform.position = new Vector2 (Mathf.Clamp (curPosition.x + offset.x, -3.4f, transform.position.x), transform.position.y);
				if (transform.localPosition.x <= -3.4f) {                                             
					Debug.Log ("done");
					this.gameObject.GetComponent<AudioSource>().Stop();
					Destroy (this.gameObject.GetComponent<Marker_Script_f> ());
					Marker_icon.transform.localPosition = pos1;
					this.gameObject.transform.localPosition = pos;
					this.gameObject.GetComponent<SpriteRenderer>().sortingOrder=30;
					Marker_icon.GetComponent<SpriteRenderer>().sortingOrder=30;
					GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=false;
					Next_Packet.SetActive (false);

				}
			}
		}
	}   

	/// <summary>
	/// Starts a tool's effects when it is picked up; tools not named here get no effect on press.
	/// For these tools the hand1 hint loop is stopped and hidden so it does not play under the tool
	/// being dragged.
	/// </summary>
	void OnMouseDown()
	{
		if (enablescr) 
		{
			if (this.gameObject.transform.name == "marker1" || this.gameObject.transform.name == "cutter1" || this.gameObject.transform.name =="band11") 
			{
				if (this.gameObject.transform.name == "band11") {
					GameObject.Find ("banPar2").GetComponent<ParticleSystem> ().Play ();
					GameObject.Find("bandageS").GetComponent<AudioSource>().Play();
				}
				if (this.gameObject.transform.name == "marker1") {
					GameObject.Find ("markerS").GetComponent<AudioSource> ().Play ();
				}
				if (this.gameObject.transform.name == "cutter1") {
					GameObject.Find ("cutterS").GetComponent<AudioSource> ().Play ();
				}

				iTween.Stop(GameObject.Find("hand1"));
				GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=false;
		}
			if (this.gameObject.transform.name ==	"lasertool") {
				GameObject.Find ("laserPar2").GetComponent<ParticleSystem> ().Play ();
				GameObject.Find("lazerS").GetComponent<AudioSource>().Play();
				// Grows l1 to full scale in 0.2 s while the laser is held. OnMouseUp and the
				// finish branch shrink it back to zero.
				iTween.ScaleTo (GameObject.Find ("l1"), iTween.Hash ("scale", new Vector3(1,1,1), "time", 0.2f, "easetype", iTween.EaseType.linear));

				iTween.Stop(GameObject.Find("hand1"));
				GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=false;
			}
			}
	}
	/// <summary>
	/// Restarts the guidance hint when a tool is released before finishing. The hand is placed at
	/// the tool's x, or at a fixed point for the side layers, and tweens toward a fixed target over
	/// 1 second. hand1 serves marker1, cutter1, lasertool and band11; hand4 serves all other named
	/// tools.
	/// </summary>
	void OnMouseUp()
	{
		if (enablescr) 
		{
			if (this.gameObject.transform.name == "band11" ) {
				GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("hand1").transform.position=new Vector2(this.gameObject.transform.position.x,-1.75f);
				// LoopType.loop jumps back to the start each cycle, so the hand keeps sweeping
				// from the tool toward x = -1.26 until OnMouseDown stops it.
				iTween.MoveTo(GameObject.Find("hand1"),iTween.Hash("x",-1.26f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			}
			if (this.gameObject.transform.name ==	"lasertool") {
				iTween.ScaleTo (GameObject.Find ("l1"), iTween.Hash ("scale",new Vector3(0,0,1), "time", 0.2f, "easetype", iTween.EaseType.linear));
				GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("hand1").transform.position=new Vector2(this.gameObject.transform.position.x,-0.07f);
				iTween.MoveTo(GameObject.Find("hand1"),iTween.Hash("x",0.24f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			}
			if (this.gameObject.transform.name ==	"cutter1") {
				GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("hand1").transform.position=new Vector2(this.gameObject.transform.position.x,-1.7f);
				iTween.MoveTo(GameObject.Find("hand1"),iTween.Hash("x",-1.33f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
				}
			if (this.gameObject.transform.name ==	"marker1") {
				GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("hand1").transform.position=new Vector2(this.gameObject.transform.position.x,-1.7f);
				iTween.MoveTo(GameObject.Find("hand1"),iTween.Hash("x",2.7f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
}
			if (this.gameObject.transform.name == "markerTool2" || this.gameObject.transform.name == "markerTool1" || this.gameObject.transform.name == "markerTool3") {
				GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("hand4").transform.position=new Vector2(this.gameObject.transform.position.x,-0.35f);
				iTween.MoveTo(GameObject.Find("hand4"),iTween.Hash("x",-1.75f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			}
			if (this.gameObject.transform.name == "sideLayer1" ) {
				GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("hand4").transform.position=new Vector2(0.27f,0.26f);
				iTween.MoveTo(GameObject.Find("hand4"),iTween.Hash("y",1.3f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			}
			if (this.gameObject.transform.name ==	"sideLayer2") {
				GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("hand4").transform.position=new Vector2(0.49f,0.14f);
				iTween.MoveTo(GameObject.Find("hand4"),iTween.Hash("y",-0.92f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			}
			if (this.gameObject.transform.name ==	"sideLayer3") {
				GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("hand4").transform.position=new Vector2(0.36f,0.4f);
				iTween.MoveTo(GameObject.Find("hand4"),iTween.Hash("y",-0.89f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			}
			if (this.gameObject.transform.name == "stiches" ) {
				GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("hand4").transform.position=new Vector2(this.gameObject.transform.position.x,-0.35f);
				iTween.MoveTo(GameObject.Find("hand4"),iTween.Hash("x",-1.77f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			}
			if (this.gameObject.transform.name == "bndge" ) {
				GameObject.Find("hand4").GetComponent<SpriteRenderer>().enabled=true;
				GameObject.Find("hand4").transform.position=new Vector2(this.gameObject.transform.position.x,-0.35f);
				iTween.MoveTo(GameObject.Find("hand4"),iTween.Hash("x",-1.77f,"time",1.0f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
			}
	}
	}
	/// <summary>
	/// Reacts to any 2D collision without checking the other collider: it hides Marker_icon and
	/// shows Marker, so both references must be assigned.
	/// </summary>
	void OnCollisionEnter2D(Collision2D col)
	{
		Marker_icon.GetComponent<SpriteRenderer >().enabled = false;
		Marker.GetComponent<SpriteRenderer >().enabled = true;
	}
}
