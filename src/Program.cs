/*
 * Offers a self-update from the console: after echoing its arguments and a y/Y keypress, it
 * downloads a new executable to a temporary file, passes that file and the target name to
 * updater.exe, and ends its own process. Any failure during the download or the launch is printed
 * and ends Main.
 */
using System;
using System.Net;
using System.Diagnostics;

namespace ConsoleApp1
{
    class Program
    {
        static void Main(string[] args)
        {
            foreach (string arg in args) Console.WriteLine(arg);


            Console.WriteLine("Press y/Y to update, or any key to quit:");
            ConsoleKeyInfo cki = Console.ReadKey();
            // Any key other than Y skips the update and Main returns.
            if (cki.Key == ConsoleKey.Y)
            {
                using (WebClient downloader = new WebClient())
                {
                    downloader.Headers.Add("a", "a");
                    try
                    {
                        // UPDATE_URL, when set, replaces the built-in address.
                        Uri uri = new Uri(Environment.GetEnvironmentVariable("UPDATE_URL") ?? "https://downloads.example/app/ConsoleApp1.exe");
                        // The relative path resolves against the current working directory, and
                        // updater.exe gets the same name.
                        downloader.DownloadFile(uri, "temp_ConsoleApp1");
                        download_Completed();
                    }
                    catch (Exception e) 
                    {
                        Console.WriteLine(e.ToString());
                        return;
                    }
                    
                }
                Console.WriteLine("\nupdate! Press any key to quit");
                Console.ReadLine();
            }
        }

        static void download_Completed()
        {
            try
            {
                // Exceptions from either call are rethrown into Main's catch, which prints them.
                Process.Start("updater.exe", "temp_ConsoleApp1 ConsoleApp1.exe");
                Process.GetCurrentProcess().Kill();
            }
            catch (Exception) { throw; }
        }
    }
}
