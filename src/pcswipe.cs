/*
 * Runs the player in a lane runner. Each frame it reads a mouse or touch swipe, turns an upward
 * swipe into a jump and a sideways swipe into a lane change, and moves the player toward the left
 * or right lane point. The swipe readers set the flags isleft, isright and isup, and Update
 * consumes them while iscontrol allows input. Hitting a hurdle ends the run once: it stops the
 * track and the controls, drops the pizza and plays the death animation. It then brings the guard
 * in after 1 s and sets the game-over flag after 2 s.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class pcswipe : MonoBehaviour {
	
	Vector2 firstPressPos;
	Vector2 secondPressPos;
	Vector2 currentSwipe;
   
	public Transform player ;
	public Transform guard ;
	
	public Transform leftpoint ;
	public Transform rightpoint ;
	public Transform guardpoint ;

	bool isleft ;
	bool isright ;
	/// <summary>
	/// Stays true until the first hurdle collision, which clears it so the crash sequence runs only
	/// once.
	/// </summary>
	bool iscol ;
	public int iscoin;
	
	int coins = 0;
	
	public GameObject pause ;
	public AnimationClip downanim;
	public AnimationClip upanim;
	public AnimationClip leftanim;
	public AnimationClip rightanim;
	public AnimationClip runanim;
	public AnimationClip dieanim;
	public AnimationClip guradanim;
	public GameObject playermodel;
	public bool ismobile;
	
	public TrackManager tm;
	public Rigidbody rg;
	
	bool ischage;
	bool iscontrol;
	/// <summary>
	/// Cleared by an accepted up swipe and set again by jumpagain 1 s later.
	/// </summary>
	bool canjump;
	
	
	public bool isup;
	
	public pcswipe pw;
	
	public AudioClip movesound;
	public AudioClip upsound;
	public AudioClip diesound;
	
	
	public Text mytext;
	public GameObject pizza;
	
	/// <summary>
	/// Interpolation factor for the lane move. Vector3.Lerp clamps it to the range 0..1, so the
	/// default 2.0 acts as 1 and places the player on the lane point in one frame.
	/// </summary>
	public float movefactor =2.0f;
	RaycastHit hit;

	void Start () {
		pause.SetActive (true);
		iscoin = 1;
		canjump = true;
		
		coins =0;

		iscol = true;
		iscontrol = true;
		isup = false;
		// The run starts in the left lane.
		isleft = true;

		rg = GetComponent<Rigidbody> ();
		// A hurdle collision cancels this scheduled call.
		Invoke ("guradcon",5);

		
	}
	void OnCollisionEnter (Collision col)
	{
		if (col.gameObject.tag == "hurdle" && iscol) {
			CancelInvoke("guradcon");
			pause.SetActive(false);
			gamecontroler.paueme =false;
			// Pushes the player 1.5 units along x on impact.
			transform.position = new Vector3(transform.position.x+1.5f,transform.position.y,transform.position.z);
			// Detaching the pizza and giving it a 100-mass body with gravity lets it fall away
			// from the player.
			pizza.transform.parent =null;
			Rigidbody r1 = pizza.AddComponent<Rigidbody> ();
			r1.mass = 100.0f;
			r1.useGravity =true;
			StartCoroutine (guardarrives());
			PlayAudioClip(diesound, transform.position, 2.0f);
			StartCoroutine (wait ());
			// Turns off the pcswipe component referenced by pw, so that component's Update stops
			// running.
			pw.enabled =false;
			// A very large mass makes the player hard for later contacts to push.
			rg.mass = 1000000.0f;
			
			playermodel.GetComponent<Animation>().Stop(leftanim.name);
			playermodel.GetComponent<Animation>().Stop(rightanim.name);
			playermodel.GetComponent<Animation>().Stop(upanim.name);
			playermodel.GetComponent<Animation>().Stop(runanim.name);
			playermodel.GetComponent<Animation>().Play(dieanim.name);
			CancelInvoke("runmode");
			Debug.Log("havecollide");
			iscontrol = false;

			tm.moveSpeed = 0;

			// With all lane flags false, Update no longer moves the player toward either lane
			// point.
			isup = false;
			isleft = false;
			isright =false;
			iscontrol = false;
			
			iscol = false;
		}
		
		
		
	}
	IEnumerator Wait ()
	{
	
		yield return new WaitForSeconds (1.0f);// animation play time 
		iscoin =1;
	}
	public void guradcon ()
	{
		
	}
	IEnumerator guardarrives ()
	{
		yield return new WaitForSeconds (1.0f);
		
		
		// Places the guard 10% of the way from the player to guardpoint. A rotation of 426 degrees
		// about y gives the same facing as 66 degrees.
		guard.position = Vector3.Lerp (transform.position, guardpoint.transform.position, 0.1f);
		
		guard.rotation = Quaternion.Euler(new Vector3(0, 426, 0));
		
		guard.GetComponent<Animation>().Play(guradanim.name);
	}
	
	
	void Update()
	{
		// for jump
		if (isup) {
			// A jump is handled once per up swipe. It sets an upward velocity of 7, schedules the
			// jump sound at 0.8 s and the run animation at 0.7 s, and clears isup so the next
			// frame does not repeat the jump.
			rg.velocity = new Vector3 (0, 7, 0);
			
			Invoke ("jumpsound",0.8f);
			
			playermodel.GetComponent<Animation>().Play(upanim.name);
			playermodel.GetComponent<Animation>()[upanim.name].speed = 0.65f;
			
			Invoke("runmode",0.7f);
			
			isup = false;
			
		}
		
		//for controll
		if (iscontrol) {
			if (ismobile) {
				
				Swipemobile();
				
			} else {
				Swipepc();
			}
			
		}
		//for left to right
		if (isright	&&  !isleft) {
			
			
			
			// After a sideways swipe only one of isleft and isright is true. When both are false,
			// as after a crash, the player stays where it is.
			transform.position = Vector3.Lerp (transform.position, rightpoint.transform.position, movefactor);
		}
		// rightr to left
		if (isleft	&&  !isright) {
			
			
			
			
			
			transform.position = Vector3.Lerp (transform.position, leftpoint.transform.position, movefactor);
			
		}

	}
	public  void Swipepc ()
	{
	
		//for left right
		
		if (Input.GetMouseButtonDown (0)) 
		{
			// The press position is kept in a field so the release, frames later, can be compared
			// with it.
			firstPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
		}
		if (Input.GetMouseButtonUp (0)) {
			
			secondPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
			
			currentSwipe = new Vector2 (secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			
			// After normalizing, the vector holds only a direction. Up needs y > 0 with |x| < 0.5,
			// which is within 30 degrees of vertical; left and right need |y| < 0.5, within 30
			// degrees of horizontal. A drag of (30, 100) becomes about (0.29, 0.96) and counts as
			// up, while (100, 100) becomes (0.71, 0.71) and matches nothing. A click without
			// movement normalizes to zero and also matches nothing.
			currentSwipe.Normalize ();
			//if up
			if (currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f && canjump) {
				
				
				// canjump comes back through jumpagain after 1 s, which allows at most one jump per
				// second.
				canjump = false;
				Invoke("jumpagain",1);
				
				
				isup = true;
				
				
				
				
				Debug.Log ("up swipe");
				
			}
			// == for down
			if (currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f) {
				
				
				// A down swipe is only logged.
				Debug.Log ("down swipe");
				
			}
			
			//left
			if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
				
				
				
				PlayAudioClip (movesound, transform.position, 2.0f);
				isleft = true;
				isright = false;
				playermodel.GetComponent<Animation>().CrossFade(leftanim.name);
				// The side-step animation cross-fades back to running after 0.7 s.
				Invoke("runmode",0.7f);
				
				Debug.Log ("left swipe");
				
			}
			//right
			if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
				
				
				
				PlayAudioClip (movesound, transform.position, 2.0f);
				playermodel.GetComponent<Animation>().CrossFade(rightanim.name);
				Invoke("runmode",0.7f);
				isright = true;
				isleft =false;
				
			}
			
			
			
		}
		
	}
	public void runmode ()
	{
		playermodel.GetComponent<Animation>().CrossFade(runanim.name);
	}
	
	public void jumpagain ()
	{
		canjump = true;
	}
	public void jumpsound ()
	{
		PlayAudioClip (upsound, transform.position, 2.0f);
	}
	
	
	
	public void Swipemobile()
	{
		
		
		
		
		// Only the first touch is read, and its gesture is classified the same way as in Swipepc.
		if (Input.touches.Length > 0) 
		{
			
			Touch t = Input.GetTouch(0);
			
			
			if (t.phase == TouchPhase.Began)
				
				
			{
				firstPressPos = new Vector2 (t.position.x, t.position.y);
			}
			if (t.phase == TouchPhase.Ended) {
				
				secondPressPos = new Vector2 (t.position.x, t.position.y);
				
				currentSwipe = new Vector2 (secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
				
				currentSwipe.Normalize ();
				//if up
				if (currentSwipe.y > 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f && canjump) {
					
					
					canjump = false;
					Invoke("jumpagain",1);
					
					
					
					isup = true;
					
					
					
				}
				// == for down
				if (currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f) {
					
					
					Debug.Log ("down swipe");
					
				}
				
				//left
				if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
					
					
					PlayAudioClip (movesound, transform.position, 2.0f);
					isleft = true;
					isright = false;
					playermodel.GetComponent<Animation>().CrossFade(leftanim.name);
					Invoke("runmode",0.7f);
					
				}
				
				//right
				if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
					
					
					PlayAudioClip (movesound, transform.position, 2.0f);
					playermodel.GetComponent<Animation>().CrossFade(rightanim.name);
					Invoke("runmode",0.7f);
					isright = true;
					isleft =false;
					
				}
				
				
}
}
}
/// <summary>
/// Waits 2 s for the death animation, then sets the shared game-over flag.
/// </summary>
IEnumerator wait ()
{
		
	
	
	
	yield return new WaitForSeconds (2.0f);// animation play time 
	
	
	gamecontroler.isgameover =true;
	
}
	
/// <summary>
/// Plays the clip through a temporary object, destroyed after clip.length seconds, and also through
/// this object's own AudioSource. That AudioSource must exist, because the result of GetComponent
/// is used directly.
/// </summary>
void PlayAudioClip(AudioClip clip, Vector3 position, float volume) 
{ 
	GameObject go = new GameObject("One shot audio"); 
	go.transform.position = position; 
	
	
	AudioSource source = go.AddComponent<AudioSource>(); 
	source.clip = clip; 
	source.volume = volume; 
	source.minDistance = 20; 
	source.Play(); 
	GetComponent<AudioSource>().PlayOneShot(clip, 2.0f);
	Destroy(go, clip.length); 
} 
	


}		
