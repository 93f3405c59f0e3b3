// Stand-in for the GameAnalytics SDK (GameAnalyticsSDK): the analytics service is not reached here;
// each call is printed and nothing is sent.
using System;

namespace GameAnalyticsSDK
{
    public enum GAProgressionStatus { Rate, Complete, Fail }

    public static class GameAnalytics
    {
        public static void Initialize() { Console.WriteLine("analytics: initialize"); }
        public static void StartSession() { Console.WriteLine("analytics: start session"); }
        public static void EndSession() { Console.WriteLine("analytics: end session"); }

        public static void NewProgressionEvent(GAProgressionStatus status, string progression01, string progression02)
        {
            Console.WriteLine("analytics: " + status + " " + progression01 + " " + progression02);
        }
    }
}
