using System;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Logging;

namespace LibWebSrv
{
    public static class Utils
    {
     
        static int index = 0;
        static char[] fly = {'|', '/', '-', '\\' };

        public static string getNextFly()
        {
            index++;
            if (index >= fly.Length)
                index = 0;

            return new string(fly[index], 1);
        }


        //Wrap tasks in a collection of exception handlers. This will ensure that all exceptions are logged to the main logfile
        public static void LogExceptions(this Task task)
        {
            task.ContinueWith(
                t =>
                {
                    foreach (var e in t.Exception.Flatten().InnerExceptions)
                    {
                        Logger.Instance.LogError("Exception in task: " + e.Message);
                    }
                },
                TaskContinuationOptions.OnlyOnFaulted);
        }
    }
}
