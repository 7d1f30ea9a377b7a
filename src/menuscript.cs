/*
 * Runs a main menu whose button handlers swap which panel is shown over the HUD and store music
 * and sound choices in PlayerPrefs as 0 for on or 2 for off. Every frame, Update rereads those
 * values to enable the music AudioSource and show the matching on and off buttons. It also toggles
 * a quit prompt on Escape, unless another panel is open.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class menuscript : MonoBehaviour {



	public GameObject hud;
	public GameObject levelspanel;
	public GameObject helppanel;
	public GameObject settingpanel;
	public GameObject soundonbutton;
	public GameObject soundoffbutton;
	public GameObject musiconbutton;
	public GameObject musicoffbutton;
	public GameObject quitpanel;
	/// <summary>
	/// True while the quit prompt is shown.
	/// </summary>
	bool isquit;
	/// <summary>
	/// Set while the levels, help or settings panel is open, so Escape does not open the quit
	/// prompt over it.
	/// </summary>
	bool notquit;


	 public AudioSource mainaud;
	
	public int musicplay;
	public int soundplay;
		


	void Start () {


		levelspanel.SetActive(false);
					 	hud.SetActive(true);
		settingpanel.SetActive(false);
        helppanel.SetActive(false);
		quitpanel.SetActive (false);
		

	// Keys never saved read as 0, which Update treats as on.
	musicplay	= PlayerPrefs.GetInt ("playmusic"); 
	soundplay	= PlayerPrefs.GetInt ("playsound"); 

	}





	void Update () {
		
		// The first Escape opens the prompt and the next one closes it.
		if (Input.GetKeyDown (KeyCode.Escape) && isquit == false && notquit == false) {
			quitpanel.SetActive (true);
			isquit = true;
		    }else if (Input.GetKeyDown (KeyCode.Escape) && isquit == true) {
			quitpanel.SetActive (false);
			isquit = false;
				}

	
	
		
		
		
		// Any value other than 0 or 2 leaves the music and its buttons as they were.
		if(PlayerPrefs.GetInt ("playmusic") == 2) {

				
				mainaud.enabled     = false ;
			musicoffbutton.SetActive (true);
			musiconbutton.SetActive (false);
		}
		else if (PlayerPrefs.GetInt ("playmusic") == 0) {
				mainaud.enabled      = true;
			musicoffbutton.SetActive (false);
			musiconbutton.SetActive (true);

		} 
 
 if (PlayerPrefs.GetInt ("playsound") == 2) {

			soundoffbutton.SetActive (true);
			soundonbutton.SetActive (false);
		}else if (PlayerPrefs.GetInt ("playsound") == 0) {
			soundonbutton.SetActive (true);
			soundoffbutton.SetActive (false);
		}

	
}








public void play() {
	notquit = true;
	
		hud.SetActive(false);
		levelspanel.SetActive(true);
				
		}

/// <summary>
/// Clearing notquit lets Escape open the quit prompt again.
/// </summary>
public void home (){
	notquit = false;
	hud.SetActive(true);
		levelspanel.SetActive(false);
		

}

	public void help() {

	notquit = true;
  
		    helppanel.SetActive (true);
		    hud.SetActive(false);
		

}
public void cross() {

	notquit = false;
  			helppanel.SetActive (false);
			hud.SetActive(true);

	}




public void setting() {
	notquit = true;
  settingpanel.SetActive(true);
  
 

    hud.SetActive (false);
}

public void cross1() {

	notquit = false;
  settingpanel.SetActive (false);

 

   hud.SetActive (true);
}


	public void more() {
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Publisher");
	}


/// <summary>
/// Only stores the choice, and Update applies it on the next frame.
/// </summary>
public void soundoff () {
	PlayerPrefs.SetInt ("playsound", 2);



}

public void soundon(){
	PlayerPrefs.SetInt ("playsound", 0);
}

public void musicoff () {
	PlayerPrefs.SetInt ("playmusic", 2);



}

public void musicon(){
	PlayerPrefs.SetInt ("playmusic", 0);
}


public void yes () {
		
		Application.Quit();
	}

public void no () {
		quitpanel.SetActive (false);
		isquit = false;
	}

	public void game1()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.samplestudio.sampleapp");
	}

public void game2()
{
	Application.OpenURL ("https://play.google.com/store/apps/developer?id=samplestudio");
}



}
