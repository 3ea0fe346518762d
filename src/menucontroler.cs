/*
 * Drives the main menu. It shows one of the menu, settings and exit panels at a time, and it
 * answers UI button calls and the Escape key. It also keeps a static mute flag in sync with the
 * listener and the sound icons, and opens external pages. Most buttons play the click clip through
 * a temporary audio object, and the latest such object is kept in go. Several actions then mark
 * that object with DontDestroyOnLoad, so a scene load or quit does not cut the sound off.
 */
using UnityEngine;

public class menucontroler : MonoBehaviour {
	
	public GameObject exitbox;
	public GameObject settingbox;
	public GameObject menubox;
	public GameObject soundon;
	public GameObject soundoff;
	
	/// <summary>
	/// True means muted: Update pauses the AudioListener and shows the sound-off icon. Because the
	/// field is static, it keeps its value when the menu scene is loaded again.
	/// </summary>
	public static bool isaudio;
	
	bool issetting;
	bool ismenu;
	bool isexit;
	
	public AudioClip crash1;
	
	/// <summary>
	/// Holds the latest one-shot audio object made by PlayAudioClip. It is null until the first
	/// click, so each DontDestroyOnLoad(go) call comes after a PlayAudioClip call.
	/// </summary>
	GameObject go;
	
	void Start () {
		
		ConsoliAds.Instance.showAdmobBanner ();
		ConsoliAds.Instance.ShowAd (0);
		
		exitbox.SetActive (false);
		settingbox.SetActive (false);
		menubox.SetActive (true);
		issetting = false;
		ismenu = true;
		isexit = false;
	}

	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// From settings, Escape returns to the menu. issetting is cleared only after both
			// checks, so the same press does not also open the exit box.
			if(issetting)
			{
				ismenu =true;
				settingbox.SetActive (false);
				menubox.SetActive (true);
				PlayAudioClip (crash1, transform.position, 2.0f);
			}
			if(!issetting)
			{
				exitbox.SetActive (true);
				menubox.SetActive (false);
				PlayAudioClip (crash1, transform.position, 2.0f);
				DontDestroyOnLoad(go);
				
			}
			if(ismenu)
			{
				issetting =false;
			}
			
			
		
		
	}
		
		// Runs every frame, so the listener and the icons follow isaudio however it was changed.
		if(isaudio)
		{
			AudioListener.pause =true;
			soundoff.SetActive (true);
		soundon.SetActive (false);
			
		}
		
		if(!isaudio)
		{
			AudioListener.pause =false;
			soundoff.SetActive (false);
			soundon.SetActive (true);
		}
		
	}
	
	public void play ()
	{

		
		PlayAudioClip (crash1, transform.position, 2.0f);
		// The click object is marked before LoadLevel(1), so its sound outlives the menu scene.
		DontDestroyOnLoad(go);
		
		Application.LoadLevel(1);
		
		ConsoliAds.Instance.hideAdmobBanner ();
		ConsoliAds.Instance.ShowAd (1);
		
	}
	public void exit ()
	{
		issetting =false;
		exitbox.SetActive (true);
		menubox.SetActive (false);
		PlayAudioClip (crash1, transform.position, 2.0f);
		DontDestroyOnLoad(go);
	}
	public void back()
	{
		issetting = false;
		settingbox.SetActive (false);
		PlayAudioClip (crash1, transform.position, 2.0f);
		DontDestroyOnLoad(go);
		
		menubox.SetActive (true);
	}
	
	public void audioon ()
	{
		PlayAudioClip (crash1, transform.position, 2.0f);
		// Clearing isaudio turns sound on; Update unpauses the listener on the next frame.
		isaudio =false;
	
	}
	
	
	public void audioff ()
	{
		isaudio =true;
		PlayAudioClip (crash1, transform.position, 2.0f);
	
	
	}
	
	// settings
	
	
	
	public void settings ()
	{
		issetting = true;
		settingbox.SetActive (true);
		
		
		menubox.SetActive (false);
		PlayAudioClip (crash1, transform.position, 2.0f);
	}
	
	public void rate()
	{
		PlayAudioClip (crash1, transform.position, 2.0f);
		DontDestroyOnLoad(go);
		
		Application.OpenURL("https://play.google.com/store/apps/details?id="+"com.samplestudio.pizzadelivery.city.husband.boy.guy");
	
	}
	public void more()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}
	public void PrivacyPolicy()
	{
		Application.OpenURL ("http://www.sampleapps.example/privacy-policy.php");
	}
	
	public void yes ()
	{
		
		
		
		
		PlayAudioClip (crash1, transform.position, 2.0f);
		DontDestroyOnLoad(go);
		Application.Quit();
	}
	
	public void no ()
	{
		PlayAudioClip (crash1, transform.position, 2.0f);
		DontDestroyOnLoad(go);
		exitbox.SetActive (false);
		menubox.SetActive (true);
	}
	
	
	/// <summary>
	/// Creates a temporary object with its own AudioSource, plays the clip, and destroys the object
	/// after clip.length seconds. clip must be assigned because its length is read.
	/// </summary>
	void PlayAudioClip(AudioClip clip, Vector3 position, float volume) 
	{ 
		go = new GameObject("One shot audio"); 
		go.transform.position = position; 
		
		
		AudioSource source = go.AddComponent<AudioSource>(); 
		source.clip = clip; 
		source.volume = volume; 
		source.minDistance = 20; 
		source.Play(); 
		
		Destroy(go, clip.length); 
	}
	
}
