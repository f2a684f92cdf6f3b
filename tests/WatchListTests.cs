/*
 * Tests loading and lookup by pointing the settings path at a fresh temp folder, writing a
 * companion file and reloading. They check that matching is exact, that a missing companion folder
 * keeps the old list while a missing file empties it, and that a bad line shows a form but keeps
 * the records before it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor
{
    // One class: the list is static, and xunit runs classes in parallel.
    public class WatchListTests
    {
        // Settings in a new temp folder, the companion folder and its file beside it if asked.
        static void Load(bool companion, string text)
        {
            // A new folder for each call keeps every load apart from earlier ones and from real
            // settings.
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            MainWorker.userPathSettings = Path.Combine(dir, "GA-QSO-Party");
            if (companion)
            {
                Directory.CreateDirectory(Path.Combine(dir, "ACLog"));
            }
            if (text != null)
            {
                File.WriteAllText(Path.Combine(dir, "ACLog", "WatchList.txt"), text);
            }
            WatchList.OpenWatchListFile();
        }

        [Fact]
        public void LoadsAndLooksUpCalls()
        {
            // The quoted note keeps its comma, and the blank line between records must not break
            // loading.
            Load(true, "W1AW,\"Club station, HQ\"\n\nK4ABC,Bob\n");
            Assert.Equal("Club station, HQ", WatchList.SearchWatchList("W1AW"));
            Assert.Equal("Bob", WatchList.SearchWatchList("K4ABC"));
            Assert.Equal("", WatchList.SearchWatchList("N0CALL"));
            // A lowercase call gets the same empty result as an unknown one.
            Assert.Equal("", WatchList.SearchWatchList("w1aw"));
            Assert.True(WatchList.SearchWatchListBool("K4ABC"));
            Assert.False(WatchList.SearchWatchListBool("N0CALL"));
        }

        [Fact]
        public void MissingFolderKeepsListMissingFileEmptiesIt()
        {
            Load(true, "W1AW,Hi\n");
            Load(false, null);
            Assert.True(WatchList.SearchWatchListBool("W1AW"));
            Load(true, null);
            Assert.False(WatchList.SearchWatchListBool("W1AW"));
        }

        [Fact]
        public void BadLineShowsErrorAndKeepsRecordsBeforeIt()
        {
            bool shown = false;
            // Ticks run on the UI message loop, so they can close the error form while it is open
            // and record that it appeared.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                if (Application.OpenForms.Count > 0)
                {
                    shown = true;
                    Application.OpenForms[0].Close();
                }
            };
            timer.Start();
            Load(true, "W1AW,Hi\nK4ABC\nN0CALL,Lo\n");
            timer.Stop();
            Assert.True(shown);
            Assert.True(WatchList.SearchWatchListBool("W1AW"));
            // N0CALL follows K4ABC, the line with no note field, so it should be absent.
            Assert.False(WatchList.SearchWatchListBool("N0CALL"));
        }
    }
}
