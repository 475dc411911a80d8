using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Game_Play : MonoBehaviour {
    GameObject Pause_Panel;
    GameObject LevelComplete_Panel;
    GameObject LevelFail_Panel;
    int LC_Count;
    int restart=1;
    bool LC_Ad=true;

    void Awake()
    {
        Screen.sleepTimeout=SleepTimeout.NeverSleep;
    }

    // Use this for initialization
    void Start ()
    {
        Pause_Panel=GameObject.Find("CF2-Panel/Pause_Panel");
        Pause_Panel.SetActive(false);
        LevelComplete_Panel=GameObject.Find("CF2-Panel/LevelComplete_Panel");
        LevelComplete_Panel.SetActive(false);
        LevelFail_Panel=GameObject.Find("CF2-Panel/LevelFail_Panel");
        LevelFail_Panel.SetActive(false);

        if(UI_Main_Menu.LevelNo==1)
        {
            restart=1;
        }
        else if(UI_Main_Menu.LevelNo>1)
        {
            restart=UI_Main_Menu.LevelNo;
        }

        AdsManager.Instance.HideBanner();

    
    }
	
	// Update is called once per frame
	void Update ()
    {

        GameObject.Find("Bullets_Left").transform.gameObject.GetComponent<Text>().text=Levels_Activator.Total_Bullets.ToString("00");
        GameObject.Find("Bottles_Left").transform.gameObject.GetComponent<Text>().text=Levels_Activator.Bottles_Left.ToString("00");

        if(Levels_Activator.LevelComplete_Bool==true)
        {
            StartCoroutine(LevelComplete_Cor());
        }

        if(Levels_Activator.Bullets_Ad==1 && Levels_Activator.Bottles_Left>0)
        {
            Levels_Activator.BulletsEnd_Bool=true;
            StartCoroutine(LevelFail_Cor());
        }

        if (Level_Timer.LF_Ad==1)
        {
            Levels_Activator.LevelFail_Bool=true;
            StartCoroutine (LevelFail_Cor());
        }
    
    }

    public void Pause_Func()
    {
        Pause_Panel.SetActive(true);
        Time.timeScale=0;
        AdsManager.Instance.ShownativeaddLargeTopRight();
        AdsManager.Instance.ShowHeyzapAdmobUnityApplovin();
    }

    public void Resume_Func()
    {
        Pause_Panel.SetActive(false);
        Time.timeScale=1;
        AdsManager.Instance.DestroyNativeLargeTopRight();
    }

    public void Restart_Func()
    {
       
        UI_Main_Menu.LevelNo=restart;
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        Time.timeScale=1;
        AdsManager.Instance.DestroyNativeLargeTopRight();
    }

    public void Next_Func()
    {
        if(PlayerPrefs.GetInt("LevelsCleared")>UI_Main_Menu.LevelNo && UI_Main_Menu.LevelNo<15)
        {
            UI_Main_Menu.LevelNo=UI_Main_Menu.LevelNo+1;
        }
         
       SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        Time.timeScale=1;
        AdsManager.Instance.DestroyNativeLargeTopRight();
    }

    public void Home_Func()
    {
        Application.LoadLevel(0);
        Time.timeScale=1;
        AdsManager.Instance.DestroyNativeLargeTopRight();
    }

    IEnumerator LevelComplete_Cor()
    {
        Levels_Activator.LevelComplete_Bool=false;
        LC_Count++;
        if(LC_Count==1)
        {
            if(PlayerPrefs.GetInt("LevelsCleared")<=UI_Main_Menu.LevelNo)
            {
                PlayerPrefs.SetInt("LevelsCleared",UI_Main_Menu.LevelNo+1);
                if(UI_Main_Menu.LevelNo<15)
                {
                    UI_Main_Menu.LevelNo=UI_Main_Menu.LevelNo+1;
                }
                
                PlayerPrefs.Save();
            }
        }
        yield return new WaitForSeconds(0.25f);
        LevelComplete_Panel.SetActive(true);

        yield return new WaitForSeconds(1f);

        if(LC_Ad==true)
        {
            LC_Ad=false;
            AdsManager.Instance.ShowUnityHeyzappApplovin();
            AdsManager.Instance.ShownativeaddLargeTopRight();
        }
      
        Time.timeScale=0;
    }

    IEnumerator LevelFail_Cor()
    {
        yield return new WaitForSeconds(1f);
        if (Levels_Activator.BulletsEnd_Bool==true)
        {
            LevelFail_Panel.SetActive(true);
            Levels_Activator.BulletsEnd_Bool=false;
            AdsManager.Instance.ShowUnityAdd();
            AdsManager.Instance.ShownativeaddLargeTopRight();
        }
        else if(Levels_Activator.LevelFail_Bool==true)
        {
            LevelFail_Panel.SetActive(true);
            Levels_Activator.LevelFail_Bool=false;
            AdsManager.Instance.ShowHeyzapAdmobUnity();
            AdsManager.Instance.ShownativeaddLargeTopRight();
        }

        Time.timeScale=0;
    }
}
