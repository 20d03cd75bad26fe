using UnityEngine;

[System.Serializable]
public class emi : MonoBehaviour{
	private GameObject loading;
	private bool sure;
	public string gameID;
	public string adbanner;
	public string adinterstitial;
	public Texture yes;   
	public Texture no; 
	public Texture exit; 
	public Texture backg;
	public bool loadingPart;
	public string moreGamesLink;
	
 	
	public void Awake()
	{
		DontDestroyOnLoad (this);
	}
	
	public void Start()
	{
		loading = GameObject.Find("loading");
	}
	
	public void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)){
			Time.timeScale = 0;
			sure = true;
		}
		
		if (!loadingPart){
			if (Application.loadedLevelName == "preloader")
				Application.LoadLevel("menu");
		}
	}
	
		
	public void OnGUI () {
		GUI.backgroundColor = new Color(0,0,0,0);
		if(Application.loadedLevelName!="startScene" && Application.loadedLevelName!="preloader" )
		{
			if(!sure)
			{
				if(GUI.Button(new Rect(Screen.width*0.01f,Screen.height*0.025f, Screen.height*0.08f, Screen.height*0.08f),exit ))
				{
					Time.timeScale = 0;
					sure=true;
				}
			}
			else if(sure)
			{
				if(GUI.Button(new Rect(Screen.width*0.35f, Screen.height*0f, Screen.width*0.15f, Screen.height*0.1f),yes))
					Application.Quit();
				else
					if(GUI.Button(new Rect(Screen.width*0.50f, Screen.height*0f, Screen.width*0.15f, Screen.height*0.1f),no))
					{
						Time.timeScale = 1;
						sure=false;
					}
			}
		}
	}
	
	public void Main () {
		
	}
}
