using UnityEngine;

public class Levels_Activator : MonoBehaviour {
    public GameObject[] Levels;
    public GameObject[] Enviroment;
    public  WeaponBehavior Total_Ammo;
    public static int Total_Bottles;
    public static int Bottles_Left;
    public static int Total_Bullets=8;
    public static int Bullets_Ad;
    public static bool LevelComplete_Bool;
    public static bool LevelFail_Bool;
    public static bool BulletsEnd_Bool;

	void Start ()
    {
        Bullets_Ad=0;
        LevelComplete_Bool=false;
        LevelFail_Bool=false;
	
        for(int i=0;i<Levels.Length;i++)
        {
            if (i==(UI_Main_Menu.LevelNo-1))
            {
                Levels[i].SetActive(true);
            }
            else
            {
                Levels[i].SetActive(false);
            }
      
        }
	
        if(UI_Main_Menu.LevelNo==1)
        {
            Bullets_Ad=0;
            Enviroment[0].SetActive(true);
            Enviroment[1].SetActive(true);
            Enviroment[3].SetActive(true);
            Total_Ammo.ammo=0;
            Total_Ammo.bulletsLeft=9;
            Total_Bottles=3;
            Bottles_Left=Total_Bottles;
            Total_Bullets=(Total_Ammo.ammo + Total_Ammo.bulletsLeft);
        }
        else if(UI_Main_Menu.LevelNo==2)
        {
            Bullets_Ad=0;
            Enviroment[1].SetActive(true);
            Enviroment[0].SetActive(true);
            Enviroment[2].SetActive(true);
            Enviroment[4].SetActive(true);
            Total_Ammo.ammo=2;
            Total_Ammo.bulletsLeft=10;
            Total_Bottles=6;
            Bottles_Left=Total_Bottles;
            Total_Bullets=(Total_Ammo.ammo + Total_Ammo.bulletsLeft);
        }
        else if(UI_Main_Menu.LevelNo==3)
        {
            Bullets_Ad=0;
            Enviroment[1].SetActive(true);
            Enviroment[2].SetActive(true);
            Enviroment[5].SetActive(true);
            Enviroment[6].SetActive(true);
            Total_Ammo.ammo=0;
            Total_Ammo.bulletsLeft=8;
            Total_Bottles=4;
            Bottles_Left=Total_Bottles;
            Total_Bullets=(Total_Ammo.ammo + Total_Ammo.bulletsLeft);
        }
        else if(UI_Main_Menu.LevelNo==4)
        {
            Bullets_Ad=0;
            Enviroment[3].SetActive(true);
            Total_Ammo.ammo=8;
            Total_Ammo.bulletsLeft=10;
            Total_Bottles=9;
            Bottles_Left=Total_Bottles;
            Total_Bullets=(Total_Ammo.ammo + Total_Ammo.bulletsLeft);
        }
        else if(UI_Main_Menu.LevelNo==5)
        {
            Bullets_Ad=0;
            Enviroment[4].SetActive(true);
            Total_Ammo.ammo=10;
            Total_Ammo.bulletsLeft=10;
            Total_Bottles=10;
            Bottles_Left=Total_Bottles;
            Total_Bullets=(Total_Ammo.ammo + Total_Ammo.bulletsLeft);
        }
        else if(UI_Main_Menu.LevelNo==6)
        {
            Bullets_Ad=0;
            Enviroment[5].SetActive(true);
            Total_Ammo.ammo=5;
            Total_Ammo.bulletsLeft=10;
            Total_Bottles=9;
            Bottles_Left=Total_Bottles;
            Total_Bullets=(Total_Ammo.ammo + Total_Ammo.bulletsLeft);
        }
        else if(UI_Main_Menu.LevelNo==7)
        {
            Bullets_Ad=0;
            Enviroment[2].SetActive(true);
            Enviroment[6].SetActive(true);
            Total_Ammo.ammo=0;
            Total_Ammo.bulletsLeft=8;
            Total_Bottles=6;
            Bottles_Left=Total_Bottles;
            Total_Bullets=(Total_Ammo.ammo + Total_Ammo.bulletsLeft);
        }
        else if(UI_Main_Menu.LevelNo==8)
        {
            Bullets_Ad=0;
            Enviroment[5].SetActive(true);
            Enviroment[7].SetActive(true);
            Enviroment[8].SetActive(true);
            Enviroment[9].SetActive(true);
            Total_Ammo.ammo=0;
            Total_Ammo.bulletsLeft=8;
            Total_Bottles=4;
            Bottles_Left=Total_Bottles;
            Total_Bullets=(Total_Ammo.ammo + Total_Ammo.bulletsLeft);
        }
        else if(UI_Main_Menu.LevelNo==9)
        {
            Bullets_Ad=0;
            Enviroment[8].SetActive(true);
            Total_Ammo.ammo=5;
            Total_Ammo.bulletsLeft=10;
            Total_Bottles=10;
            Bottles_Left=Total_Bottles;
            Total_Bullets=(Total_Ammo.ammo + Total_Ammo.bulletsLeft);
        }
        else if(UI_Main_Menu.LevelNo==10)
        {
            Bullets_Ad=0;
            Enviroment[9].SetActive(true);
            Enviroment[10].SetActive(true);
            Total_Ammo.ammo=10;
            Total_Ammo.bulletsLeft=10;
            Total_Bottles=10;
            Bottles_Left=Total_Bottles;
            Total_Bullets=(Total_Ammo.ammo + Total_Ammo.bulletsLeft);
        }
        else if(UI_Main_Menu.LevelNo==11)
        {
            Bullets_Ad=0;
            Enviroment[8].SetActive(true);
            Enviroment[9].SetActive(true);
            Enviroment[10].SetActive(true);
            Enviroment[11].SetActive(true);
            Total_Ammo.ammo=5;
            Total_Ammo.bulletsLeft=10;
            Total_Bottles=11;
            Bottles_Left=Total_Bottles;
            Total_Bullets=(Total_Ammo.ammo + Total_Ammo.bulletsLeft);
        }
        else if(UI_Main_Menu.LevelNo==12)
        {
            Bullets_Ad=0;
            Enviroment[11].SetActive(true);
            Total_Ammo.ammo=6;
            Total_Ammo.bulletsLeft=10;
            Total_Bottles=14;
            Bottles_Left=Total_Bottles;
            Total_Bullets=(Total_Ammo.ammo + Total_Ammo.bulletsLeft);
        }
        else if(UI_Main_Menu.LevelNo==13)
        {
            Bullets_Ad=0;
            Enviroment[12].SetActive(true);
            Enviroment[8].SetActive(true);
            Enviroment[14].SetActive(true);
            Total_Ammo.ammo=2;
            Total_Ammo.bulletsLeft=10;
            Total_Bottles=8;
            Bottles_Left=Total_Bottles;
            Total_Bullets=(Total_Ammo.ammo + Total_Ammo.bulletsLeft);
        }
        else if(UI_Main_Menu.LevelNo==14)
        {
            Bullets_Ad=0;
            Enviroment[13].SetActive(true);
            Total_Ammo.ammo=0;

            Total_Ammo.bulletsLeft=10;
            Total_Bottles=8;
            Bottles_Left=Total_Bottles;
            Total_Bullets=(Total_Ammo.ammo + Total_Ammo.bulletsLeft);
        }
        else if(UI_Main_Menu.LevelNo==15)
        {
            Bullets_Ad=0;
            Enviroment[14].SetActive(true);
            Total_Ammo.ammo=4;

            Total_Ammo.bulletsLeft=10;
            Total_Bottles=12;
            Bottles_Left=Total_Bottles;
            Total_Bullets=(Total_Ammo.ammo + Total_Ammo.bulletsLeft);
        }
   
	}
	
	// Update is called once per frame
	void Update ()
    {
        if(Bottles_Left==0)
        {
            LevelComplete_Bool=true;
        }
        
        if(Total_Bullets==0)
        {
            Bullets_Ad++;
        }
        
	}
}
