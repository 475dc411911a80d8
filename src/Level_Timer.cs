using UnityEngine;
using UnityEngine.UI;
public class Level_Timer : MonoBehaviour
{
    float Start_Time;
    public static int LF_Ad=0;
	// Use this for initialization
    void Start()
    {
        LF_Ad=0;
        Levels_Activator.LevelFail_Bool=false;
		
		if(UI_Main_Menu.LevelNo==1 || UI_Main_Menu.LevelNo==2 || UI_Main_Menu.LevelNo==3 || UI_Main_Menu.LevelNo==7)
        {
            Start_Time=25;
        }
        else if(UI_Main_Menu.LevelNo==4 || UI_Main_Menu.LevelNo==5 || UI_Main_Menu.LevelNo==6 || UI_Main_Menu.LevelNo==11 || UI_Main_Menu.LevelNo==13)
        {
            Start_Time=30;
        }
        else if(UI_Main_Menu.LevelNo==9 || UI_Main_Menu.LevelNo==12)
        {
            Start_Time=35;
        }
         else if(UI_Main_Menu.LevelNo==8)
        {
            Start_Time=40;
        }
         else if(UI_Main_Menu.LevelNo==14)
        {
            Start_Time=45;
        }
         else if(UI_Main_Menu.LevelNo==10 || UI_Main_Menu.LevelNo==15)
        {
            Start_Time=55;
        }
  }
	
	// Update is called once per frame
    void Update()
    {
        Start_Time -= Time.deltaTime;
        if (Start_Time < 0)
        {
            Start_Time = 0;
        }
        var minutes = (int)Start_Time / 60;
        var seconds = (int)Start_Time % 60;
        string minutesString = minutes.ToString("00");
        string secondsString = seconds.ToString("00");

        GameObject.Find("Level_Timer").transform.gameObject.GetComponent<Text>().text = (minutesString + ":" + secondsString);

        if (Start_Time <= 0)
        {
            LF_Ad++;
        }
    }
}
