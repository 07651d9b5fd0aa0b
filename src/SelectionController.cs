/*
 * Drives the level selection screen for levels 0 to 9. Start copies the saved selection and the
 * "CompletedLevels" count into GameConstants, where LockFrom is the first locked index, then marks
 * each level button and shows the preview for the saved level. The arrow and level buttons change
 * levelCount. ManageLevels then loads that level's preview sprite, shows the lock image for a
 * locked level and copies the index into GameConstants.levelNo. PlayClick opens the lock dialog or
 * loads GamePlay, depending on that lock image.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SelectionController : MonoBehaviour 
{
	public Image levelTxt;
	private int levelCount;
	public GameObject lockimage;
	public GameObject[] Levels;
    public GameObject LockDialog;
    private bool isSelectedHoverChange;
    public GameObject Loading;
    public SoundController SoundMaster;
    public int currentLevel;

    // Use this for initialization
    void Start () 
	{
        // GetInt returns 0 for a missing key, so on first run this sets the threshold to 1, which
        // leaves only level 0 unlocked.
        if (PlayerPrefs.GetInt("CompletedLevels") == 0)
        {
            PlayerPrefs.SetInt("CompletedLevels", 1);
        }
        GameConstants.levelNo = PlayerPrefs.GetInt("SelectedLevel");
        GameConstants.LockFrom = PlayerPrefs.GetInt("CompletedLevels");
        if (LockDialog)
        {
            LockDialog.SetActive(false);
        }
        LockedLevels();
        Loading.SetActive(false);
        UpdateLevelImage(GameConstants.levelNo);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
    public void UpdateLevelImage(int num)
    {
        if (SoundMaster.ButtonAudioSource)
        {
            SoundMaster.ButtonAudioSource.Play();
        }
        levelCount = num;
        ManageLevels();
    }
	public void LeftClick()
	{
		levelCount--;
        if (levelCount < 0)
        {
            levelCount  = 0;
        }
		ManageLevels ();
	}
	public void RightClick()
	{
		levelCount++;
        if (levelCount > 9) 
        {
            levelCount  = 9;
        }
        ManageLevels();
	}
    void ManageLevels()
    {
		// Resources.Load takes a path without extension under a Resources folder: levelCount 4
		// loads "Ui/Levels/Level4", and a missing sprite keeps the previous image.
		Sprite tempSprite = Resources.Load<Sprite> ("Ui/Levels/Level" + levelCount);
        Debug.Log("Ui/Levels/Level" + levelCount + ".png");
        if (tempSprite)
        {
            levelTxt.sprite = tempSprite;
        }
        else
        {
            Debug.LogError("Sprite not found", this);
        }
        Debug.Log("GameConstants.LockFrom ....... " + GameConstants.LockFrom);
        // Example: with LockFrom 3, levels 0 to 2 are open, and levelCount 3 shows the lock image
        // that PlayClick checks.
        if (levelCount >= GameConstants.LockFrom)
        {
            lockimage.SetActive(true);
        }
        else
        {
            lockimage.SetActive(false);
        }
        GameConstants.levelNo = levelCount;
    }
    public void PlayClick()
    {
        SoundMaster.ButtonAudioSource.Play();
        if (lockimage.activeSelf)
        {
            LockDialog.SetActive(true);
        }
        else
        {
            AdInitializer.HideBannerView();
            Loading.SetActive(true);
            Application.LoadLevel("GamePlay");       
        }
    }
    public void BackClick()
    {
        SoundMaster.ButtonAudioSource.Play();
        Loading.SetActive(true);
		Application.LoadLevel("MainMenu");        
    }
    void LockedLevels()
    {
        for (int i = 0; i < Levels.Length;i++)
        {
            Debug.Log("GameConstants.LockFrom ....... " + GameConstants.LockFrom);
            // Child 1 of each level button is shown for locked indices, and child 0 is shown for
            // the saved selection.
            if (i >= GameConstants.LockFrom)
            {
                Levels[i].transform.GetChild(1).gameObject.SetActive(true);
            }
            else
            {
                Levels[i].transform.GetChild(1).gameObject.SetActive(false);
            }
            if (i == GameConstants.levelNo)
            {
                Levels[i].transform.GetChild(0).gameObject.SetActive(true);
            }
            else
            {
				Levels[i].transform.GetChild(0).gameObject.SetActive(false);
            }
        }
    }
    public void LevelBPressed(int LNo)
    {
        SoundMaster.ButtonAudioSource.Play();
        UpdateLevelImage(LNo);
        for(int i = 0;i < Levels.Length;i++)
        {
            if (i == LNo)
            {
                // Only a press on an unlocked level is saved to "SelectedLevel". A locked press
                // still moves levelCount and GameConstants.levelNo through UpdateLevelImage.
                if (Levels[i].transform.GetChild(1).gameObject.activeSelf)
                {
                    Levels[i].transform.GetChild(0).gameObject.SetActive(true);
                }
                else
                {
					Levels[i].transform.GetChild(0).gameObject.SetActive(true);
					PlayerPrefs.SetInt("SelectedLevel", LNo);
					GameConstants.levelNo = PlayerPrefs.GetInt("SelectedLevel");
                }
            }
            else
            {
                if(!isSelectedHoverChange)
                {
					Levels[i].transform.GetChild(0).gameObject.SetActive(false);
                }
            }
        }
    }
    public void OkUnlockDialog()
    {
        SoundMaster.ButtonAudioSource.Play();
        LockDialog.SetActive(false);
    }

        
}
