// Stand-in for the ad service's manager: no ad is shown here; each call prints its name.
using System;
using System.Runtime.CompilerServices;

public class AdsManager
{
    public static readonly AdsManager Instance=new AdsManager();

    static void Show([CallerMemberName] string ad="")
    {
        Console.WriteLine("ad: "+ad);
    }

    public void ShowBannerAtTop() => Show();
    public void HideBanner() => Show();
    public void ShowInterstitial() => Show();
    public void ShowUnityHeyzappApplovinAdmob() => Show();
    public void ShowUnityHeyzappApplovin() => Show();
    public void ShowHeyzapAdmobUnityApplovin() => Show();
    public void ShowHeyzapAdmobUnity() => Show();
    public void ShowUnityAdd() => Show();
    public void ShownativeaddLargeTopRight() => Show();
    public void DestroyNativeLargeTopRight() => Show();
}
