// Stand-in for Unity Ads (UnityEngine.Advertisements), an ad service that is not rebuilt here: it
// never has an ad ready, and says so each time it is asked.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady()
        {
            Console.WriteLine("Advertisement: no ad ready");
            return false;
        }

        public static void Show()
        {
            Console.WriteLine("Advertisement: ad shown");
        }
    }
}
