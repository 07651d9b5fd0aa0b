/*
 * Runs one play session of a level. Start shows only the level object chosen by
 * GameConstants.levelNo, finds the dog, its controller, the sound source and the message receiver
 * by tag or type, and hides the dog-eye camera and the complete and pause panels. UI button
 * handlers then play the click sound and drive the session: defusing the bomb schedules
 * completion, pausing freezes Time.timeScale, and every exit path sets it back to 1. Completion
 * saves progress in the "CompletedLevels" PlayerPrefs key, which the selection screen reads as its
 * lock threshold.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour 
{
	public ThirdPersonController player;
	public GameObject Target;
	public GameObject Dog;
	private VincentMessageReceiver VincentScriptHandler;
	private JustinMessageReceiver JustinScriptHandler;
	public GameObject GameCompleteController;
	public GameObject PauseController;
	private GameObject EyeCamera;
	private bool isSelectedCamera;
	public GameObject[] LevelArr;

	public GameObject[] LevelArrtext;
	public SoundController SoundMaster;
	public Timer timeHandler;
	// Use this for initialization
	void Start()
    {
        Debug.Log("Before "); 
        InitLevels();
        // FindGameObjectWithTag only returns active objects, so the camera must start active to be
        // found. It is then hidden until CameraClick shows it, which matches isSelectedCamera
        // starting false.
        if (GameObject.FindGameObjectWithTag("DogEyeCamera"))
        {
            EyeCamera = GameObject.FindGameObjectWithTag("DogEyeCamera");
            EyeCamera.SetActive(false);
        }
       
	    // These lookups overwrite any Dog, player or SoundMaster set in the inspector.
	    Dog = GameObject.FindGameObjectWithTag ("Player");
		player = Dog.GetComponent<ThirdPersonController> ();
		SoundMaster = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<SoundController>();
        JustinScriptHandler = FindObjectOfType<JustinMessageReceiver>();
        GameCompleteController.SetActive(false);
        PauseController.SetActive(false);
        Debug.Log("End ");
    }
    void InitLevels() 
    {
       
        // Exactly one entry stays active when levelNo is within 0 to Length - 1; a levelNo outside
        // that range leaves every level object inactive.
        for (int i = 0; i < LevelArr.Length; i++)
        {
            if (i == GameConstants.levelNo)
            {
                LevelArr[i].SetActive(true);
            }
            else
            {
                LevelArr[i].SetActive(false);
            }
        }
    }
    public void BombDiffuse(GameObject BombObj)
    {
        SoundMaster.ButtonAudioSource.Play();
		Debug.Log(BombObj.name);
        BombObj.GetComponent<Image>().color = Color.black;
        BombObj.GetComponent<Animator>().enabled = false;
        if (JustinScriptHandler != null)
        {
            JustinScriptHandler.BombImage.SetActive(false);
            JustinScriptHandler.Bomblight.color = Color.black;
        }
        
        // Invoke runs on scaled time, so pausing during the 3 second wait delays the completion
        // panel until the game resumes.
        Invoke("GameComplete", 3f);
    }
    public void AttackButtonClick()
    {
        SoundMaster.ButtonAudioSource.Play();
        Debug.Log("Attack ........ ");
        player.DogJumpStart();
        Debug.Log("Attack button ...");
    }
    public void GameComplete()
    {
        GameCompleteController.SetActive(true);
        // Finishing level n unlocks level n + 1, so LockFrom becomes n + 2.
        if (PlayerPrefs.GetInt("CompletedLevels") < GameConstants.levelNo + 2)
        {
            PlayerPrefs.SetInt("CompletedLevels", GameConstants.levelNo + 2);
        }
    }
    public void CameraClick()
    {
        SoundMaster.ButtonAudioSource.Play();
        isSelectedCamera = !isSelectedCamera;
        if (isSelectedCamera)
        {

            EyeCamera.SetActive(true);
        }
        else
        {
            EyeCamera.SetActive(false);
        }
    }
    public void PauseClick()
    {
        AdMediator.showInterstitial();
        SoundMaster.ButtonAudioSource.Play();
        PauseController.SetActive(true);
        // Time.timeScale is global and survives scene loads, which is why every handler that
        // leaves this state sets it back to 1.
        Time.timeScale = 0;
    }
    public void ResumeClick()
    {
        SoundMaster.ButtonAudioSource.Play();
        Time.timeScale = 1;
        PauseController.SetActive(false);
    }
    public void HomeClick()
    {
        SoundMaster.ButtonAudioSource.Play();
        Time.timeScale = 1;
		Application.LoadLevel ("LevelSelection");
       // Application.LoadLevel does not replace the scene at once, so this lookup runs against
       // objects that exist now.
       GameObject.Find("AdInitializer").SendMessage("ShowUnityAds");
    }
    public void ReplayClick()
    {
        SoundMaster.ButtonAudioSource.Play();
        Time.timeScale = 1;
		Application.LoadLevel ("GamePlay");
    }
    public void NextClick()
    {
        SoundMaster.ButtonAudioSource.Play();
        Time.timeScale = 1;
        // Example: from level 9 the next value is 10, which is clamped back to 9, so the last
        // level is replayed.
        PlayerPrefs.SetInt("SelectedLevel", GameConstants.levelNo + 1);
        GameConstants.levelNo = PlayerPrefs.GetInt("SelectedLevel");
        if (GameConstants.levelNo > 9)
        {
            PlayerPrefs.SetInt("SelectedLevel", 9);
            GameConstants.levelNo = PlayerPrefs.GetInt("SelectedLevel");
        }
        Application.LoadLevel("GamePlay");
    }

    // Update is called once per frame
    void Update () 
	{
	}    
}
