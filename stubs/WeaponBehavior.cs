// Stand-in for the weapon script of the FPS asset the game was made with, which can't be had here.
// A small working weapon: a frame in which the fire key is held fires one shot, while a bullet is left.
using System;
using UnityEngine;

public class WeaponBehavior : MonoBehaviour
{
    const int Clip_Size=10;   // the most bullets any level loads
    public int ammo;
    public int bulletsLeft;
    public static bool BulletFired;   // a shot was fired in this frame

    void Update()
    {
        BulletFired=Input.GetKey(KeyCode.Mouse0) && bulletsLeft>0;
        if(!BulletFired) return;
        bulletsLeft--;
        Levels_Activator.Total_Bullets--;
        if(bulletsLeft==0)
        {
            bulletsLeft=Math.Min(Clip_Size, ammo);
            ammo-=bulletsLeft;
        }
    }
}
