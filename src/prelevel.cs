/*
 * Shows three story panels one at a time: Start shows the first, next1 and next2 switch to the
 * second and third, and next3 loads scene index 2.
 */
using UnityEngine;

public class prelevel : MonoBehaviour {
	
	
	public GameObject story1;
	public GameObject story2;
	public GameObject story3;
	// Use this for initialization
	void Start () {
		story1.SetActive (true);
		story2.SetActive (false);
		story3.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void next1 ()
	{
		story1.SetActive (false);
		story2.SetActive (true);
		story3.SetActive (false);
		
	}
	
	public void next2 ()
	{
		story1.SetActive (false);
		story2.SetActive (false);
		story3.SetActive (true);
		
		
	}
	
	public void next3 ()
	{
		Application.LoadLevel (2);
	}
}
