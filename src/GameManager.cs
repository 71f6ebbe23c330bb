/*
 * Holds game-wide state that lasts across scene loads: the chosen character number, scene flags,
 * chosen accessory names and the item catalogs loaded from DataProvider. Awake keeps only the
 * first object tagged "GameManager". Pausing works by changing the global time scale.
 */
using UnityEngine;
using System.Collections.Generic;
using ChartboostSDK;

public class GameManager : Singleton<GameManager>
{
	
	
	
	public  Player player;
	
	
	public bool onUnlockCharacterClicked;
	
	public int CharacterNumber;
 
 
 public bool mainMenuCheck;
 
 public bool SelectionSceneCheck;
 
 
 
 public bool spaPenelCheck;
 
 public bool MakeOverCheck;
public bool becteriaKilling;
				
public string glassesName;


	public string hatName;
	
	public string bowName;
	
	public string addOnName;
				
	public bool catBowCheck;
				
				public bool dogHatCheck;
 
 
 public int becteriakillednumber;
 
 public Vector3 addOnPosition; 
	
 public bool NextButtonOnSpa ;

 public bool isPaused;

 public bool isSoundPaused;

public void PauseGame()
{
    isPaused = true;
    // A zero time scale also halts physics steps and scaled-time Invoke delays, so tool progress
    // stops while the game is paused.
    Time.timeScale = 0f;
}

public void UnPauseGame()
{
    isPaused = false;
    Time.timeScale = 1f;
}


    public Dictionary<string, BaseItem> glassesDictionary;
    public Dictionary<string, BaseItem> hatsDictionary;
    public Dictionary<string, BaseItem> bowsDictionary;
    public Dictionary<string, BaseItem> addOnsDictionary;
    public Dictionary<string, BaseItem> charactersDictionary;
	
	void Awake()
	{
		
becteriakillednumber=0;
 
 	Singleton<GameManager>.Instance.NextButtonOnSpa = false;
		catBowCheck=false;
		dogHatCheck=true;
	becteriaKilling=false;
mainMenuCheck=false;
 
 SelectionSceneCheck=false;
 
 spaPenelCheck=false;
 
 MakeOverCheck=false;
 
 // Destroy is deferred to the end of the frame, so a duplicate still runs the rest of Awake,
 // including the dictionary loads.
 if(GameObject.FindGameObjectsWithTag("GameManager").Length>1)
 {
 	Destroy(this.gameObject);
 }
 else
 {
DontDestroyOnLoad(this.gameObject);
 }
 
 
 Singleton<GameManager>.Instance.isSoundPaused = false;

            glassesDictionary = DataProvider.GetGlassesDictionary();
            hatsDictionary = DataProvider.GetHatsDictionary();
            bowsDictionary = DataProvider.GetBowsDictionary();
            addOnsDictionary = DataProvider.GetAddOnsDictionary();
            charactersDictionary = DataProvider.GetCharactersDictionary();


	}

    public void OnDestroy()
    {


        // Marks quitting only when no tagged manager remains, so destroying a duplicate does not
        // set it.
        if (GameObject.FindGameObjectsWithTag("GameManager").Length < 1)
        {
            Singleton<GameManager>.applicationIsQuitting = true;
        }
    }

    public  void ShowMoreApps()
    {
		// Shows the more-apps page only when Chartboost reports one is available for the default
		// location.
		if(Chartboost.hasMoreApps(CBLocation.Default))
		{
		Chartboost.showMoreApps(CBLocation.Default);}
		
	}
	
	

}
