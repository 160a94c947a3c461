#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.Office.Interop.Outlook;

#endregion

namespace PSTMerge
{
    /// <summary>
    /// Does the work behind the main form through Outlook: lists the PST
    /// stores of the default profile, merges stores into an output store
    /// without copying duplicates, and removes duplicates from a store.
    /// </summary>
    public class PSTMerger
    {
        #region Private Variables

        /// <summary>
        /// The MAPI namespace of Outlook's default profile.
        /// </summary>
        private NameSpace m_namespace;

        /// <summary>
        /// The messages seen so far in a merge or dedup, by the fields
        /// that make two messages the same message.
        /// </summary>
        private HashSet<Tuple<string, string, DateTime, string>> m_index;

        #endregion

        #region Contructor

        /// <summary>
        /// Attaches to Outlook and sets up the table of stores.
        /// </summary>
        public PSTMerger()
        {
            //start outlook and open the default profile
            m_namespace = new Application().GetNamespace("MAPI");

            //the table of stores, with the columns the form reads
            Stores = new DataTable("Stores");
            Stores.Columns.Add("ID", typeof(string));
            Stores.Columns.Add("DisplayName", typeof(string));
            Stores.Columns.Add("FilePath", typeof(string));
            Stores.Columns.Add("Count", typeof(int));
            // The folder object itself is kept, so StartMerge and RemoveDuplicates walk the
            // folders read by the last EnumerateStores rather than opening the stores again.
            Stores.Columns.Add("RootFolder", typeof(MAPIFolder));
            Stores.Columns.Add("Include", typeof(bool));
            Stores.Columns.Add("ComboDisplay", typeof(string));
        }

        #endregion

        #region Properties

        /// <summary>
        /// The stores of the default profile, one row per store.
        /// </summary>
        public DataTable Stores { get; private set; }

        /// <summary>
        /// The StoreID of the store to merge into.
        /// </summary>
        public string OutputStore { get; set; }

        /// <summary>
        /// The StoreID of the store to remove duplicates from.
        /// </summary>
        public string DedupStore { get; set; }

        /// <summary>
        /// True while a merge runs; set false to stop it.
        /// </summary>
        public bool IsMerging { get; set; }

        /// <summary>
        /// True while duplicates are being removed.
        /// </summary>
        public bool IsRemovingDuplicates { get; set; }

        /// <summary>
        /// Status lines of the current run, each ending in "\r\n".
        /// </summary>
        public string StatusMessages { get; set; }

        /// <summary>
        /// Duplicates not copied by a merge, or removed by a dedup.
        /// </summary>
        public int Duplicates { get; private set; }

        /// <summary>
        /// Messages in the index.
        /// </summary>
        public int IndexCount { get; private set; }

        /// <summary>
        /// Row in Stores of the store being merged.
        /// </summary>
        public int CurrentStore { get; private set; }

        /// <summary>
        /// Messages of the current store done so far.
        /// </summary>
        public int CurrentStoreIndex { get; private set; }

        /// <summary>
        /// Messages in the current store.
        /// </summary>
        public int CurrentStoreCount { get; private set; }

        /// <summary>
        /// Place of the current store among the stores being merged (1, 2, ...).
        /// </summary>
        public int RunningStore { get; private set; }

        /// <summary>
        /// Number of stores being merged.
        /// </summary>
        public int TotalIncludedStores { get; private set; }

        #endregion

        #region Stores

        /// <summary>
        /// Fills Stores from the default profile.  The same table is refilled
        /// so that the form's grid keeps its columns.
        /// </summary>
        public void EnumerateStores()
        {
            Stores.Rows.Clear();
            foreach (Store store in m_namespace.Stores)
            {
                MAPIFolder root = store.GetRootFolder();
                // Values go in the order the constructor added the columns. Include starts false,
                // so a merge takes only rows set to true after this call.
                Stores.Rows.Add(store.StoreID, store.DisplayName, store.FilePath, CountItems(root), root, false,
                    store.DisplayName + " - " + store.FilePath);
            }
        }

        /// <summary>
        /// Counts the items in a folder and all the folders below it.
        /// </summary>
        private static int CountItems(MAPIFolder folder)
        {
            // Every item is counted, mail or not, so CurrentStoreCount can be more than the
            // messages a run walks.
            int count = folder.Items.Count;
            foreach (MAPIFolder subFolder in folder.Folders)
                count += CountItems(subFolder);
            return count;
        }

        /// <summary>
        /// Takes a snapshot of the messages in a folder, as copying and
        /// deleting change its items while they are walked.
        /// </summary>
        private static List<MailItem> GetMessages(MAPIFolder folder)
        {
            List<MailItem> messages = new List<MailItem>();
            // Items that are not mail are skipped, so they are never indexed, copied or deleted.
            foreach (object item in folder.Items)
                if (item is MailItem)
                    messages.Add((MailItem)item);
            return messages;
        }

        #endregion

        #region Index

        /// <summary>
        /// Resets the figures of a run before a merge or a dedup.
        /// </summary>
        public void Init()
        {
            Duplicates = 0;
            IndexCount = 0;
            CurrentStore = 0;
            CurrentStoreIndex = 0;
            CurrentStoreCount = 0;
            RunningStore = 0;
            TotalIncludedStores = 0;
            StatusMessages = string.Empty;
            // Each run gets a new index. StartMerge and RemoveDuplicates use m_index without a
            // null check, so Init must be called first.
            m_index = new HashSet<Tuple<string, string, DateTime, string>>();
        }

        /// <summary>
        /// Adds a message to the index.  Two messages are the same message
        /// when their subject, sender, sent time and body are all equal.
        /// </summary>
        /// <returns>false if the same message was already indexed</returns>
        private bool AddToIndex(MailItem mail)
        {
            // Tuple equality compares each field by its default equality. Two null subjects match,
            // and messages that differ only in sent time, or in one character of the body, are
            // different messages.
            if (!m_index.Add(Tuple.Create(mail.Subject, mail.SenderName, mail.SentOn, mail.Body)))
                return false;
            // Counts distinct messages only, including those that were already in the output
            // store.
            IndexCount++;
            return true;
        }

        /// <summary>
        /// Indexes the messages of a folder and all the folders below it.
        /// </summary>
        private void IndexFolder(MAPIFolder folder)
        {
            foreach (MailItem mail in GetMessages(folder))
                AddToIndex(mail);
            foreach (MAPIFolder subFolder in folder.Folders)
                IndexFolder(subFolder);
        }

        #endregion

        #region Merging

        /// <summary>
        /// The merge thread's body: copies the messages of every included store
        /// into the output store, except those the output store already holds.
        /// </summary>
        public void StartMerge()
        {
            //index what is already in the output store
            MAPIFolder output = (MAPIFolder)Stores.Select("ID = '" + OutputStore + "'")[0]["RootFolder"];
            // The output store is indexed before any input, so messages it already holds count as
            // duplicates and are not copied again. Its own duplicates are passed over and not
            // counted.
            IndexFolder(output);

            TotalIncludedStores = Stores.Select("Include = true").Length;
            // IsMerging is read before each store, and in MergeFolder before each message. Once it
            // is false, nothing more is copied.
            for (int counter = 0; counter < Stores.Rows.Count && IsMerging; counter++)
            {
                DataRow row = Stores.Rows[counter];
                if (!(bool)row["Include"])
                    continue;

                //reset the index before the count, so the form never reads an index above the count
                MAPIFolder root = (MAPIFolder)row["RootFolder"];
                CurrentStoreIndex = 0;
                CurrentStoreCount = CountItems(root);
                // This is the row index in Stores, not the place among included stores;
                // RunningStore gives that.
                CurrentStore = counter;
                RunningStore++;
                StatusMessages += "Merging " + row["FilePath"] + "\r\n";

                // These are snapshots for the per-store figures. If IndexCount goes from 4 to 6
                // and Duplicates from 1 to 4, the line reads "2 copied, 3 duplicates not copied".
                int indexed = IndexCount;
                int duplicates = Duplicates;
                // Each input root maps onto the output root whatever its name; below it, folders
                // are matched by name.
                MergeFolder(root, output);
                StatusMessages += "Finished " + row["FilePath"] + ": " + (IndexCount - indexed) + " copied, "
                    + (Duplicates - duplicates) + " duplicates not copied.\r\n";
            }

            //tell the form the merge is over
            IsMerging = false;
        }

        /// <summary>
        /// Copies the messages of a folder and the folders below it into the
        /// output folder of the same path, unless they are already indexed.
        /// </summary>
        private void MergeFolder(MAPIFolder source, MAPIFolder destination)
        {
            foreach (MailItem mail in GetMessages(source))
            {
                if (!IsMerging)
                    return;

                // The message is indexed before it is copied, so a second copy later in the same
                // run counts as a duplicate. Copy makes the copy in the source folder and Move
                // takes it to the destination, so the source keeps its message. The snapshot keeps
                // the copy out of this walk.
                if (AddToIndex(mail))
                    ((MailItem)mail.Copy()).Move(destination);
                else
                    Duplicates++;
                // Duplicates count as done too, so after a full walk this equals the mail items
                // walked.
                CurrentStoreIndex++;
            }

            foreach (MAPIFolder subFolder in source.Folders)
                MergeFolder(subFolder, GetFolder(destination, subFolder.Name));
        }

        /// <summary>
        /// Finds a folder by name, creating it when it is missing.
        /// </summary>
        private static MAPIFolder GetFolder(MAPIFolder parent, string name)
        {
            // The first folder whose name matches exactly, case included, is used, so source
            // folders with the same name merge into one.
            foreach (MAPIFolder folder in parent.Folders)
                if (folder.Name == name)
                    return folder;
            return parent.Folders.Add(name);
        }

        #endregion

        #region Duplicates

        /// <summary>
        /// The dedup thread's body: keeps the first copy of each message in
        /// the dedup store and deletes every later copy.
        /// </summary>
        public void RemoveDuplicates()
        {
            DataRow row = Stores.Select("ID = '" + DedupStore + "'")[0];
            MAPIFolder root = (MAPIFolder)row["RootFolder"];
            CurrentStoreCount = CountItems(root);
            // A folder's messages are walked before its subfolders, so the copy kept is the first
            // one found in that order.
            RemoveFolderDuplicates(root);
            // Duplicates holds the total since Init, which is this run's total only if Init came
            // just before.
            StatusMessages += "Removed " + Duplicates + " duplicates from " + row["FilePath"] + "\r\n";

            //tell the form the dedup is over
            IsRemovingDuplicates = false;
        }

        /// <summary>
        /// Deletes the messages of a folder and the folders below it that are
        /// already indexed.
        /// </summary>
        private void RemoveFolderDuplicates(MAPIFolder folder)
        {
            foreach (MailItem mail in GetMessages(folder))
            {
                // The loop does not read IsRemovingDuplicates, so a dedup that has started runs to
                // the end.
                if (!AddToIndex(mail))
                {
                    // Deleting works on the snapshot, so the walk is not disturbed.
                    mail.Delete();
                    Duplicates++;
                }
                CurrentStoreIndex++;
            }

            foreach (MAPIFolder subFolder in folder.Folders)
                RemoveFolderDuplicates(subFolder);
        }

        #endregion
    }
}
