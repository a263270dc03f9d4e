using UnityEngine;

public class Settings : MonoBehaviour {

	public bool soundBool=true;								//this code keeps track of the users settings selections such as sound, music, vibration and their boosts
	public bool musicBool=true;
	public bool vibBool=true;
	public bool showMenu=true;
	public bool threeBoosts;
	public bool tenBoosts;
	
	public GUISkin skin;
	
	void Start () {
		
		// A missing key reads as 0, so on a first run every flag starts false here and depends on
		// the SettingsInt check below to be turned back on.
		if (PlayerPrefs.GetInt("Sound")==0) soundBool=false;		//these are the player prefs objects to each boolean
		if (PlayerPrefs.GetInt("Music")==0) musicBool=false;
		if (PlayerPrefs.GetInt("Vibrate")==0) vibBool=false;
		
		// SettingsInt is 0 only before this Start has ever run, so the defaults of all on apply
		// just once and later saved choices of off survive.
		if (PlayerPrefs.GetInt("SettingsInt")==0) {
			soundBool=true;
			musicBool=true;
			vibBool=true;
		}
		PlayerPrefs.SetInt("SettingsInt",1);						//this in an int that lets the game know the settings have been set already so they don't get reset
	}
	
	void OnGUI () {
		GUI.skin=skin;
		if (showMenu) {										//this is the game main menu
			soundBool=GUI.Toggle(new Rect(Screen.width/2-150,Screen.height/2-100,150,50),soundBool," Sound");
			musicBool=GUI.Toggle(new Rect(Screen.width/2-150,Screen.height/2-50,150,50),musicBool," Music");
			vibBool=GUI.Toggle(new Rect(Screen.width/2-150,Screen.height/2,150,50),vibBool," Vibrate");
			GUI.Label(new Rect(Screen.width/2-100,Screen.height/2+75,250,50),"atomic boosts");
			if (GUI.Button(new Rect(Screen.width/2-200,Screen.height/2+125,200,50),"3 Boosts")) {
				audio.Play();
				threeBoosts=true;									//this is what shows the dialog if the user chooses to buy 3 boosts
				showMenu=false;
			}
			if (GUI.Button(new Rect(Screen.width/2,Screen.height/2+125,200,50),"10 Boosts")) {
				audio.Play();
				tenBoosts=true;										//this is what shows the dialog if the user chooses to buy 10 boosts
				showMenu=false;			
			}			
		}
		// More than 34 means at least 35, the price Buy3Boosts takes, so a confirmed purchase
		// never leaves TotalCoins negative.
		if (threeBoosts && PlayerPrefs.GetInt("TotalCoins")>34) {	//this is the menu part to buying 3 boosts but there are enough coins
			GUI.Box(new Rect(Screen.width/2-100,Screen.height/2-100,200,50),"3 Boosts are 35 coins");
			// Only this branch can call Buy3Boosts, so the coin check above is the only guard on
			// the price.
			if (GUI.Button(new Rect(Screen.width/2-150,Screen.height/2+50,150,50),"Confirm")) {
				Buy3Boosts();
				showMenu=true;
				threeBoosts=false;
				audio.Play();
			}
			if (GUI.Button(new Rect(Screen.width/2,Screen.height/2+50,150,50),"Later")) {
				showMenu=true;
				threeBoosts=false;
				audio.Play();
			}	
		}
		else if (threeBoosts && PlayerPrefs.GetInt("TotalCoins")<=34) {		//this is the menu part to buying 3 boosts, but there aren't enough coins
			GUI.Box(new Rect(Screen.width/2-100,Screen.height/2-100,200,50),"3 Boosts are 35 coins");
			GUI.Label(new Rect(Screen.width/2-100,Screen.height/2,300,50),"You do not have enough coins");
			if (GUI.Button(new Rect(Screen.width/2-75,Screen.height/2+80,150,50),"OK")) {
				showMenu=true;
				threeBoosts=false;
				audio.Play();
			}			
		}
		// More than 99 means at least 100, matching the 100 coins Buy10Boosts subtracts.
		if (tenBoosts && PlayerPrefs.GetInt("TotalCoins")>99) {		//this is the menu part to buying 10 boosts and if there are enough coins
			GUI.Box(new Rect(Screen.width/2-100,Screen.height/2-100,200,50),"10 Boosts are 100 coins");
			if (GUI.Button(new Rect(Screen.width/2-150,Screen.height/2+50,150,50),"Confirm")) {
				Buy10Boosts();
				showMenu=true;
				tenBoosts=false;
				audio.Play();
			}
			if (GUI.Button(new Rect(Screen.width/2,Screen.height/2+50,150,50),"Later")) {
				showMenu=true;
				tenBoosts=false;
				audio.Play();
			}			
		}
		else if (tenBoosts && PlayerPrefs.GetInt("TotalCoins")<=99) {		//this is the menu part to buying 10 boosts but there aren't enough coints
			GUI.Box(new Rect(Screen.width/2-100,Screen.height/2-100,200,50),"10 Boosts are 100 coins");
			GUI.Label(new Rect(Screen.width/2-100,Screen.height/2,300,50),"You do not have enough coins");
			if (GUI.Button(new Rect(Screen.width/2-75,Screen.height/2+80,150,50),"OK")) {
				showMenu=true;
				tenBoosts=false;
				audio.Play();
			}			
		}		
	}
	
	/// <summary>
	/// The choices are written every frame, so a toggle change is saved at once without a separate
	/// save step.
	/// </summary>
	void Update () {					//this code shows the selections made by the user and stores those selections in player prefs
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel(0);
		}
		
		if (soundBool)									//shows what the user selected for each option on the menu
			PlayerPrefs.SetInt("Sound",1);
		else
			PlayerPrefs.SetInt("Sound",0);
		
		if (musicBool)
			PlayerPrefs.SetInt("Music",1);
		else
			PlayerPrefs.SetInt("Music",0);
		if (vibBool)
			PlayerPrefs.SetInt("Vibrate",1);
		else
			PlayerPrefs.SetInt("Vibrate",0);	
	}
	
	/// <summary>
	/// Reads and writes happen with no check of their own, so callers must confirm there are at
	/// least 100 coins first.
	/// </summary>
	public void Buy10Boosts () {						//this is the code to subtract the coins you need from the total coins and add 10 boosts to the amount
		int totalCoins=PlayerPrefs.GetInt("TotalCoins");
		int boosts=PlayerPrefs.GetInt("Boosts");
		PlayerPrefs.SetInt("TotalCoins",totalCoins-100);
		PlayerPrefs.SetInt("Boosts",boosts+10);		
	}
	
	/// <summary>
	/// Callers must confirm there are at least 35 coins, since nothing here stops the total going
	/// below zero.
	/// </summary>
	public void Buy3Boosts () {							//this is the code to subtract the coins you need from the total coins and add 3 boosts to the amount available
		int totalCoins=PlayerPrefs.GetInt("TotalCoins");
		int boosts=PlayerPrefs.GetInt("Boosts");
		PlayerPrefs.SetInt("TotalCoins",totalCoins-35);
		PlayerPrefs.SetInt("Boosts",boosts+3);
	}
}
