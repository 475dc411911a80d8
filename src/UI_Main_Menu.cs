using UnityEngine;
using System.Collections;

public class UI_Main_Menu : MonoBehaviour {
    public static int LevelNo=0;
    GameObject BG_Panel;
    GameObject MainMenu_Panel;
    GameObject SoundOff_Image;
    GameObject SoundOn_Image;
    public GameObject[] LockedLevels;
    GameObject LevelSelection_Panel;
    public GameObject[] Levels;
    GameObject Next_Image;
    GameObject Previous_Image;
    int Next_Count=1;
    int Previous_Count=1;
    static int Sound_Value;
    AsyncOperation async;
    GameObject Loading_Panel;
    GameObject Quit_Panel;

	// Use this for initialization
    void Awake()
    {
        Screen.sleepTimeout=SleepTimeout.NeverSleep;
    }

    void Start()
    {
        StartCoroutine(Scene_Loading());
        BG_Panel=GameObject.Find("BG_Panel");
        BG_Panel.SetActive (true);
        MainMenu_Panel=GameObject.Find("Main_Menu_Panel");
        SoundOff_Image=GameObject.Find("Sound_Off");
        SoundOn_Image=GameObject.Find("Sound_On");
        LevelSelection_Panel=GameObject.Find("LevelSelection_Panel");
        Next_Image=GameObject.Find("Next");
        Previous_Image=GameObject.Find("Previous");
        Previous_Image.SetActive(false);
        LevelSelection_Panel.SetActive(false);
        Loading_Panel=GameObject.Find("Loading_Panel");
        Loading_Panel.SetActive(false);
        Quit_Panel=GameObject.Find("Quit_Panel");
        Quit_Panel.SetActive(false);

        int lp=PlayerPrefs.GetInt("LevelsCleared");
        for(int i=0;i<lp-1 && i<LockedLevels.Length;i++)
        {
            LockedLevels[i].SetActive(false);
        }
    
        if(Sound_Value==1)
        {
            AudioListener.volume=0;
            SoundOff_Image.SetActive(true);
            SoundOn_Image.SetActive(false);
        }
        else if(Sound_Value==0)
        {
            AudioListener.volume=1;

            SoundOn_Image.SetActive(true);
            SoundOff_Image.SetActive(false);

        }
        AdsManager.Instance.ShowBannerAtTop();
    }
	
	// Update is called once per frame
	void Update ()
    {
        if(Next_Count==1)
        {
            Levels[0].SetActive(true);
        }
        else if(Next_Count==2)
        {
            Previous_Image.SetActive(true);
            Levels[1].SetActive(true);
        }
        else if(Next_Count==3)
        {
            Levels[2].SetActive(true);
            Next_Image.SetActive(false);
        }
        
        if(Previous_Count==1)
        {
            Levels[1].SetActive(false);
            Previous_Image.SetActive(false);
        }
        else if(Previous_Count==2)
        {
            Levels[0].SetActive(false);
            Levels[2].SetActive(false);
            Next_Image.SetActive(true);
        }
        else if(Previous_Count==3)
        {
            Levels[1].SetActive(false);
	        
        }
	
        if(Input.GetKey(KeyCode.Escape))
        {
            if(MainMenu_Panel.activeInHierarchy==true)
            {
                Quit_Panel.SetActive(true);
                MainMenu_Panel.SetActive(false);
                AdsManager.Instance.ShowUnityHeyzappApplovinAdmob();
                
            }    
        }
	
	}


    public void Play()
    {
        MainMenu_Panel.SetActive(false);
        LevelSelection_Panel.SetActive(true);
        AdsManager.Instance.ShowInterstitial();
    }

    public void More()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }

    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.shoot.bottle.free.two");
    }

    public  void Share()
    {
        SocialNetworks.ShareURL("Shoot Real Bottle Expert Free 2- Bottle Shoot 3D","https://play.google.com/store/apps/details?id=com.shoot.bottle.free.two");
    }

    public  void SoundOff()
    {
        SoundOff_Image.SetActive(true);
        SoundOn_Image.SetActive(false);
        AudioListener.volume=0;
        Sound_Value=1;
    }

    public  void SoundOn()
    {
        SoundOn_Image.SetActive(true);
        SoundOff_Image.SetActive(false);
        AudioListener.volume=1;
        Sound_Value=0;
    }

    public void Next()
    {
        Next_Count++;
        Previous_Count++;
    }

    public void Previous()
    {
        Next_Count--;
        Previous_Count--;
    }

    public void Back()
    {
        LevelSelection_Panel.SetActive(false);
        MainMenu_Panel.SetActive(true);
    }

    public void Level_1()
    {
        LevelNo=1;
        LevelSelection_Panel.SetActive(false);
        BG_Panel.SetActive(false);
        StartCoroutine(Loading_Screen());
    }

    public void Level_2()
    {
        LevelNo=2;
        LevelSelection_Panel.SetActive(false);
        BG_Panel.SetActive(false);
        StartCoroutine(Loading_Screen());
    }

    public void Level_3()
    {
        LevelNo=3;
        LevelSelection_Panel.SetActive(false);
        BG_Panel.SetActive(false);
        StartCoroutine(Loading_Screen());
    }

    public void Level_4()
    {
        LevelNo=4;
        LevelSelection_Panel.SetActive(false);
        BG_Panel.SetActive(false);
        StartCoroutine(Loading_Screen());
    }

    public void Level_5()
    {
        LevelNo=5;
        LevelSelection_Panel.SetActive(false);
        BG_Panel.SetActive(false);
        StartCoroutine(Loading_Screen());
    }

    public void Level_6()
    {
        LevelNo=6;
        LevelSelection_Panel.SetActive(false);
        BG_Panel.SetActive(false);
        StartCoroutine(Loading_Screen());
    }

    public void Level_7()
    {
        LevelNo=7;
        LevelSelection_Panel.SetActive(false);
        BG_Panel.SetActive(false);
        StartCoroutine(Loading_Screen());
    }

    public void Level_8()
    {
        LevelNo=8;
        LevelSelection_Panel.SetActive(false);
        BG_Panel.SetActive(false);
        StartCoroutine(Loading_Screen());
    }

    public void Level_9()
    {
        LevelNo=9;
        LevelSelection_Panel.SetActive(false);
        BG_Panel.SetActive(false);
        StartCoroutine(Loading_Screen());
    }

    public void Level_10()
    {
        LevelNo=10;
        LevelSelection_Panel.SetActive(false);
        BG_Panel.SetActive(false);
        StartCoroutine(Loading_Screen());
    }

    public void Level_11()
    {
        LevelNo=11;
        LevelSelection_Panel.SetActive(false);
        BG_Panel.SetActive(false);
        StartCoroutine(Loading_Screen());
    }

    public void Level_12()
    {
        LevelNo=12;
        LevelSelection_Panel.SetActive(false);
        BG_Panel.SetActive(false);
        StartCoroutine(Loading_Screen());
    }
    public void Level_13()
    {
        LevelNo=13;
        LevelSelection_Panel.SetActive(false);
        BG_Panel.SetActive(false);
        StartCoroutine(Loading_Screen());
    }

    public void Level_14()
    {
        LevelNo=14;
        LevelSelection_Panel.SetActive(false);
        BG_Panel.SetActive(false);
        StartCoroutine(Loading_Screen());
    }

    public void Level_15()
    {
        LevelNo=15;
        LevelSelection_Panel.SetActive(false);
        BG_Panel.SetActive(false);
        StartCoroutine(Loading_Screen());
    }


    IEnumerator Scene_Loading()
    {
        async=Application.LoadLevelAsync(1);
        async.allowSceneActivation=false;
        yield return async;
    }

    IEnumerator Loading_Screen()
    {
        Loading_Panel.SetActive(true);
        yield return new WaitForSeconds(5);
        async.allowSceneActivation=true;
        yield return new WaitForSeconds(2);
        Loading_Panel.SetActive(false);
    }

    public void Yes()
    {
        Application.Quit();
    }  

    public void No()
    {
        Quit_Panel.SetActive(false);
        MainMenu_Panel.SetActive(true);

    }

    public void Parking_Icon()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.car.parking.free.two");
    }
    public void Racing_Icon()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.bike.race");
    }
}
