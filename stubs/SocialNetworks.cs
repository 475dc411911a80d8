// Stand-in for the share plugin: there is no phone share sheet here; it prints what would be shared.
using System;

public static class SocialNetworks
{
    public static void ShareURL(string title, string url)
    {
        Console.WriteLine("share: "+title+" "+url);
    }
}
