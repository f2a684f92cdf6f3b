/*
 * Loads a comma-separated watch list of callsigns and descriptions into a shared static list, then
 * answers lookups against it. OpenWatchListFile works out its folder from
 * MainWorker.userPathSettings, clears the shared list and adds one record per line. The two search
 * methods read that same list, so they see only what the latest load put there. A stub reports
 * every call as not on the LoTW list.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Windows.Forms;
using NAudio;
using NAudio.Wave;

namespace ZalleDor
{
    public static class LoTWUsers
    {
        /// <summary>
        /// Returns false for any input, including null.
        /// </summary>
        public static bool CheckIfInList(string call)
        {
            return false;
        }
    }

    public static class WatchList
    {
        public static void OpenWatchListFile()
        {
            
            string fPath = MainWorker.userPathSettings;
            // The settings folder is mapped by swapping "GA-QSO-Party" for "ACLog"; if that folder
            // is missing, the method returns before clearing, so earlier records stay loaded.
            fPath = fPath.Replace("GA-QSO-Party", "ACLog");
            if (!ApplicationPath.DirectoryExists(fPath)) return;
            fPath = fPath+ "\\WatchList.txt";

            
            try
            {
                // Clearing comes before the file check, so a missing file leaves the list empty.
                WatchListRecords.WatchlistRecords.Clear();

                if (ApplicationPath.FileExists(fPath))
                {
                    List<string> lines;

                    lines = FileFunctions.ReadAsciiFile(fPath, true);

                    foreach (string line in lines)
                    {
                        List<string> values;
                        VariablesWatchListRecords wlrec = new VariablesWatchListRecords();
                        values = StringFunctions.ParseCommaDelimitedData(line);
                        // If a line yields fewer than two values, indexing throws, the catch shows
                        // the message, and records from earlier lines remain.
                        wlrec.Call = values[0];
                        wlrec.Description = values[1];
                        WatchListRecords.WatchlistRecords.Add(wlrec);
                    }

                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Error Opening Watch List", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        
        
        }

        public static string  SearchWatchList(string Callsign)
        {
           // Find returns the first record whose Call matches by case-sensitive ordinal
           // comparison, so a duplicated callsign yields its earliest line's description.
           VariablesWatchListRecords result = WatchListRecords.WatchlistRecords.Find(record => record.Call == Callsign);
            if (result != null)
            {
                return result.Description;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Uses the same match rule as SearchWatchList but reports only whether a record exists.
        /// </summary>
        public static bool SearchWatchListBool(string Callsign)
        {
            try
            {
                VariablesWatchListRecords result = WatchListRecords.WatchlistRecords.Find(record => record.Call == Callsign);
                if (result != null)
                {     
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
    }

    public class WatchListRecords
    {
        public static List<VariablesWatchListRecords> WatchlistRecords = new List<VariablesWatchListRecords>() { };
    }

    public class VariablesWatchListRecords
    {
        public string Call;
        public string Description;
    }

    public class DXSpotsListACLog
    {
        public static List<VariablesWatchListRecords> DXSpotslist = new List<VariablesWatchListRecords>() { };
    }
}
