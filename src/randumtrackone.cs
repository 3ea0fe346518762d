/*
 * Swaps this track piece's layout after the player passes. When the Player-tagged object enters
 * the trigger, it waits 3 s, then hides randum1 and hurdle1 and shows randum2 and hurdle2.
 */
using System.Collections;
using UnityEngine;
public class randumtrackone : MonoBehaviour {
	
	
	
	public GameObject hurdle1;
	public GameObject hurdle2;
	public GameObject randum1;
	public GameObject randum2;
	
	int counter =0;
	void Start () {
		hurdle1.SetActive (true);
		hurdle2.SetActive (false);
		
	}
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		// for player
		
		if (other.gameObject.tag == "Player") {
			// Each entry starts its own delayed swap, and repeated entries set the same state
			// again.
			StartCoroutine (wait ());
		}
	}
	IEnumerator wait ()
	{
		
		yield return new WaitForSeconds(3.0f);
		randum1.SetActive(false);
		randum2.SetActive(true);
		hurdle2.SetActive (true);
		hurdle1.SetActive (false);
		
		
	}
	
}
