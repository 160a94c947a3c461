/*
 * Runs PSTMerger and the main form against a private copy of a sample profile. The constructor
 * copies the profile's files into a random temp folder and points OUTLOOK_PROFILE at it, so
 * Outlook lists those files as the stores, and Dispose deletes the folder. Tests start merges and
 * dedups directly, or through the form's private members found by reflection. They then read the
 * files back to check what was written. Row positions follow the namespace's file-name order:
 * archive, merged, personal.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using PSTMerge;
using Xunit;

#endregion

namespace PSTTools.Tests
{
    /// <summary>
    /// Runs the jobs of PST Tools on a fresh copy of the sample profile
    /// (stubs/profile): archive.pst, merged.pst and personal.pst.
    /// </summary>
    public class PSTToolsTests : IDisposable
    {
        /// <summary>
        /// A random folder name gives every test instance its own profile, so no test sees
        /// another's copied or deleted messages.
        /// </summary>
        private readonly string m_profile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public PSTToolsTests()
        {
            Directory.CreateDirectory(m_profile);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "profile")))
                File.Copy(file, Path.Combine(m_profile, Path.GetFileName(file)));
            // This must be set before any Application is made, because GetNamespace reads the
            // variable at that moment.
            Environment.SetEnvironmentVariable("OUTLOOK_PROFILE", m_profile);
        }

        public void Dispose()
        {
            Directory.Delete(m_profile, true);
        }

        /// <summary>
        /// Reads a store back from its file, as "folder/.../subject" lines, sorted.
        /// </summary>
        private static List<string> ReadStore(string fileName)
        {
            // A fresh namespace loads the files as they are now, not the documents PSTMerger holds
            // in memory. If no file has this name, the list is empty.
            List<string> messages = new List<string>();
            foreach (Store store in new Microsoft.Office.Interop.Outlook.Application().GetNamespace("MAPI").Stores)
                if (Path.GetFileName(store.FilePath) == fileName)
                    ReadFolder(store.GetRootFolder(), "", messages);
            // Ordinal sorting makes the comparison independent of folder walk order and of
            // culture.
            messages.Sort(StringComparer.Ordinal);
            return messages;
        }

        /// <summary>
        /// The root's own name is left out of the path and each subfolder adds "Name/". For
        /// example, a message in Projects under Inbox reads "Inbox/Projects/Design review notes".
        /// </summary>
        private static void ReadFolder(MAPIFolder folder, string path, List<string> messages)
        {
            foreach (MailItem mail in folder.Items)
                messages.Add(path + mail.Subject);
            foreach (MAPIFolder subFolder in folder.Folders)
                ReadFolder(subFolder, path + subFolder.Name + "/", messages);
        }

        /// <summary>
        /// EnumerateStores fills the rows that the tests change. Init must run before StartMerge or
        /// RemoveDuplicates, because it creates the index they add to.
        /// </summary>
        private PSTMerger EnumeratedMerger()
        {
            PSTMerger pstm = new PSTMerger();
            pstm.EnumerateStores();
            pstm.Init();
            return pstm;
        }

        [Fact]
        public void MainFormListsTheStoresOfTheProfile()
        {
            using (frmMain form = new frmMain())
            {
                form.Show();
                // Passing true searches nested controls too, so the grid is found wherever it sits
                // on the form.
                DataGridView grid = (DataGridView)form.Controls.Find("dgStores", true)[0];
                Func<IEnumerable<string>> shown = () => grid.Rows.Cast<DataGridViewRow>()
                    .Select(r => r.Cells["DisplayName"].Value + "|" + r.Cells["FilePath"].Value + "|" + r.Cells["Count"].Value);

                Assert.Equal(new[] { "DisplayName", "FilePath", "Count" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
                Assert.Equal(new[] {
                    "Archive 2008|" + Path.Combine(m_profile, "archive.pst") + "|4",
                    "Merged Mail|" + Path.Combine(m_profile, "merged.pst") + "|1",
                    "Personal Folders|" + Path.Combine(m_profile, "personal.pst") + "|5" }, shown());

                //after a run the form enumerates again and rebinds: the grid keeps its three columns
                File.Delete(Path.Combine(m_profile, "merged.pst"));
                // The form's merger is private, so reflection fetches it to repeat the
                // refill-and-rebind that follows a run.
                PSTMerger pstm = (PSTMerger)typeof(frmMain).GetField("pstm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                pstm.EnumerateStores();
                grid.DataSource = pstm.Stores;
                Assert.Equal(3, grid.Columns.Count);
                // With merged.pst deleted, the refill lists only archive and personal.
                Assert.Equal(2, shown().Count());
            }
        }

        [Fact]
        public void MergeCopiesEachMessageOnceIntoTheSameFolders()
        {
            PSTMerger pstm = EnumeratedMerger();
            // Rows 0 and 2 are archive and personal. Row 1, merged, is the output and is not
            // included.
            pstm.Stores.Rows[0]["Include"] = true;
            pstm.Stores.Rows[2]["Include"] = true;
            pstm.OutputStore = (string)pstm.Stores.Rows[1]["ID"];
            pstm.IsMerging = true;

            // The merge runs on the test thread and returns when it is done. IsMerging has to be
            // true first, or the loop never starts.
            pstm.StartMerge();

            //"Project kickoff" is in both inputs, "Holiday schedule" was in the output already,
            //and "Lunch on Friday" of 2008 differs from the 2009 one only in its sent time
            Assert.Equal(new[] { "Inbox/Holiday schedule", "Inbox/Lunch on Friday", "Inbox/Lunch on Friday",
                "Inbox/Project kickoff", "Inbox/Projects/Design review notes", "Sent Items/Re: Budget 2009" }, ReadStore("merged.pst"));
            Assert.Equal(5, ReadStore("personal.pst").Count);
            // Archive's 4 messages give 3 copied and 1 duplicate, and personal's 5 give 2 copied
            // and 3 duplicates, so 1 + 3 = 4.
            Assert.Equal(4, pstm.Duplicates);
            // The output's 1 message plus 5 copied makes 6 indexed, matching the six lines in
            // merged.pst.
            Assert.Equal(6, pstm.IndexCount);
            Assert.False(pstm.IsMerging);
            Assert.Equal(2, pstm.RunningStore);
            Assert.Equal(2, pstm.TotalIncludedStores);
            Assert.Equal(pstm.CurrentStoreCount, pstm.CurrentStoreIndex);
            Assert.EndsWith(Path.Combine(m_profile, "personal.pst") + ": 2 copied, 3 duplicates not copied.\r\n", pstm.StatusMessages);
        }

        [Fact]
        public void MergeFromTheSortedGridTakesTheSelectedStoreAndEndsWithTheForm()
        {
            using (frmMain form = new frmMain())
            {
                form.Show();
                DataGridView grid = (DataGridView)form.Controls.Find("dgStores", true)[0];
                ((ComboBox)form.Controls.Find("comboOutput", true)[0]).SelectedIndex = 1;
                Func<string, object> field = name => typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

                //sorted by name, descending, the grid's first row is Personal Folders, the table's last
                grid.Sort(grid.Columns["DisplayName"], ListSortDirection.Descending);
                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                typeof(frmMain).GetMethod("StartMerging", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                // The selected grid row is the table's last row, so inclusion follows the bound
                // row and not the grid position.
                Assert.Equal(new[] { false, false, true }, ((PSTMerger)field("pstm")).Stores.Rows.Cast<DataRow>().Select(r => (bool)r["Include"]));

                //closing the form ends the merge and its polling, which would otherwise wait on the closed form
                form.Close();
                // Join returns false after five seconds, so a thread that never ends fails the
                // test instead of hanging it.
                Assert.True(((Thread)field("tRefreshMergeScreen")).Join(5000));
                Assert.True(((Thread)field("tMerge")).Join(5000));
            }
        }

        [Fact]
        public void StoppedMergeCopiesNothing()
        {
            PSTMerger pstm = EnumeratedMerger();
            pstm.Stores.Rows[0]["Include"] = true;
            pstm.OutputStore = (string)pstm.Stores.Rows[1]["ID"];
            // With IsMerging false, the loop condition fails before the first store. Only the
            // output's indexing happens.
            pstm.IsMerging = false;

            pstm.StartMerge();

            Assert.Equal(new[] { "Inbox/Holiday schedule" }, ReadStore("merged.pst"));
        }

        [Fact]
        public void RemoveDuplicatesKeepsOneCopyOfEachMessage()
        {
            PSTMerger pstm = EnumeratedMerger();
            pstm.DedupStore = (string)pstm.Stores.Rows[2]["ID"];
            pstm.IsRemovingDuplicates = true;

            pstm.RemoveDuplicates();

            Assert.Equal(new[] { "Inbox/Lunch on Friday", "Inbox/Project kickoff", "Sent Items/Re: Budget 2009" }, ReadStore("personal.pst"));
            // Personal's 5 messages lose 2 copies, which leaves the 3 lines above.
            Assert.Equal(2, pstm.Duplicates);
            Assert.False(pstm.IsRemovingDuplicates);
            // Init emptied StatusMessages, so the whole text is exactly this one line.
            Assert.Equal("Removed 2 duplicates from " + Path.Combine(m_profile, "personal.pst") + "\r\n", pstm.StatusMessages);
        }
    }
}
