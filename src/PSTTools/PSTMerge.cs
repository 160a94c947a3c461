#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.IO;

#endregion

namespace PSTMerge
{
    /// <summary>
    /// This is the main form, which displays what PSTs are 
    /// opened, progress, and allows use to perform operations
    /// </summary>
    public partial class frmMain : Form
    {
        #region Private Variables

        /// <summary>
        /// private instance of my PSTMerge class.
        /// </summary>
        private PSTMerger pstm;

        /// <summary>
        /// Merge thread - A merge is run in its own thread so it can run in the background
        /// while still being able to update the user interface creating a cleaner experience.
        /// </summary>
        Thread tMerge;

        /// <summary>
        /// Separate thread for refreshing the merge UI Controls
        /// </summary>
        Thread tRefreshMergeScreen;

        /// <summary>
        /// Private thread variable for a dedup task
        /// </summary>
        Thread tDedup;

        /// <summary>
        /// Separate thread for refreshing the dedup UI 
        /// </summary>
        Thread tRefreshDedupScreen;

        /// <summary>
        /// The name of the unique log file created when
        /// the PSTTools App is first loaded.
        /// </summary>
        string m_logfile;

        #endregion

        #region Contructor
        /// <summary>
        /// Default contructor for frmMain.  Initializes the
        /// user interface controls.
        /// </summary>
        public frmMain()
        {
            //constructor to initialize the controls
            InitializeComponent();

            //create my pstmerge object
            pstm = new PSTMerger();
        }

        #endregion

        #region Loading & Event Handling

        /// <summary>
        /// This method is executed when the form is first loaded.  It initializes
        /// some defaults as well as creates the log file for processing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_Load(object sender, EventArgs e)
        {           
            //grab a list of PST Stores, which appear in Outlook
            pstm.EnumerateStores();

            //stop merging should be disabled until a merge starts
            this.btnStopMerge.Enabled = false;

            //setup the data table for use in the UI
            this.dgStores.DataSource = pstm.Stores;            
            // Grid columns exist only after DataSource is set, so these removals must follow the
            // binding line. They hide the internal fields ID, RootFolder, Include and ComboDisplay
            // from the user.
            dgStores.Columns.Remove("ID");
            dgStores.Columns.Remove("RootFolder");
            dgStores.Columns.Remove("Include");
            dgStores.Columns.Remove("ComboDisplay");
            // The three widths add up to 120 + 295 + 60 = 475, which fits the 479-wide grid
            // because row headers are hidden.
            dgStores.Columns["DisplayName"].Width = 120;
            dgStores.Columns["FilePath"].Width = 295;
            dgStores.Columns["Count"].Width = 60;
            dgStores.Columns["Count"].HeaderText = "Messages";            

            //load the combo box with the possible stores as well
            comboOutput.DataSource = pstm.Stores.Copy();
            // The combo gets its own copy of the table, so choosing here does not move the grid or
            // the other combo. ValueMember "ID" makes SelectedValue the store ID that StartMerging
            // passes to OutputStore.
            comboOutput.DisplayMember = "ComboDisplay";
            comboOutput.ValueMember = "ID";

            //load the combo box on the dedup tab with the stores
            this.comboDedup.DataSource = pstm.Stores.Copy();
            // This is a separate copy again, so the dedup choice is independent of the output
            // choice. Its ID becomes pstm.DedupStore.
            this.comboDedup.DisplayMember = "ComboDisplay";
            comboDedup.ValueMember = "ID";

            //start my log file with a unique name
            m_logfile = DateTime.Now.ToFileTime().ToString() + ".log";
        }

        /// <summary>
        /// Called when the merge button is pressed.  It is meat to start a merge.
        /// It first checks to make sure there are some stores loaded and that there
        /// are more than one store.  Finally, it writes an event log message and
        /// starts the merging.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMerge_Click(object sender, EventArgs e)
        {
            //check to make sure some PSTs have been enumerated, and there
            //are at least 2 PSTs in the list.  If not, tell the user to 
            //sort out their list of PSTs
            if (pstm.Stores == null || pstm.Stores.Rows.Count < 2)
            {
                // The check needs two rows: at least one source plus an output.
                MessageBox.Show("PSTs not loaded - you must have at least 1 PST in your default profile that has been authenticated if password protected.");
                Application.Exit();
                // Application.Exit does not stop this method, so the return keeps StartMerging
                // from running after it.
                return;
            }

            //write a message in the log to say we've started processing
            WriteEventLogMessage("PSTMerge Started Processing.");

            //start merging
            StartMerging();            
        }

        /// <summary>
        /// Called when the form closes.  Stops a merge or dedup that is still
        /// running, and its polling, so that no thread keeps the program alive
        /// or touches the closed form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            //stop the polling and a dedup, so that nothing touches the closed form
            foreach (Thread thread in new Thread[] { tRefreshMergeScreen, tRefreshDedupScreen, tDedup })
                if (thread != null)
                    thread.Abort();

            //a merge stops by itself after the message it is copying
            pstm.IsMerging = false;
        }

        #endregion

        #region Merging

        /// <summary>
        /// Handles doing the PST copying
        /// </summary>
        void StartMerging()
        {
            //first order of business is making sure stats are initialized
            pstm.Init();

            //disable the merge button so it can't be started again
            btnMerge.Enabled = false;
            
            //enable the "Stop Merge" button so a user can stop processing
            btnStopMerge.Enabled = true;

            //disable the remove duplicates button, which will remove files
            //we are currently working on
            btnRemoveDuplicates.Enabled = false;
                        

            // Include is set on the DataRow behind each selected grid row. Rows that are not
            // selected are not touched here.
            int counter;
            //loop through the table of stores and see if they were selected
            //(the grid may be sorted, so each grid row sets the store it is bound to)
            for (counter = 0; counter < this.dgStores.Rows.Count; counter++)
                if (dgStores.Rows[counter].Selected) //if it was selected, we need to set it to be included later
                    ((DataRowView)dgStores.Rows[counter].DataBoundItem).Row["Include"] = true;
            
            //set the output store based upon the combo box that user selected
            pstm.OutputStore = comboOutput.SelectedValue.ToString();

            //need to set the pstmerger object to merging
            pstm.IsMerging = true;

            //this is our merge thread delegate, which calls StartMerge
            ThreadStart StartMergeDelegate = new ThreadStart(pstm.StartMerge);

            //and this is our thread to update our screen - which was to avoid a delay.
            //overheads - it shouldn't unnecessarily hang for a long time while not
            //updating.
            ThreadStart RefreshMergeScreenDelegate = new ThreadStart(PollMergeStatus);

            //create a new thread with our start merge deleagate
            tMerge = new Thread(StartMergeDelegate);

            //create another new thread that calls our polling method
            tRefreshMergeScreen = new Thread(RefreshMergeScreenDelegate);

            //start both threads
            tMerge.Start();
            // IsMerging was set before either thread starts. Otherwise the poller could read
            // false, leave its loop at once and run the completion before any copying happened.
            tRefreshMergeScreen.Start();
        }

        /// <summary>
        /// Polls the progress of a merge process
        /// </summary>
        void PollMergeStatus()
        {
            //this is our polling loop - we refresh the screen
            //every second until the merge is complete
            while (pstm.IsMerging == true)
            {
                //we cant touch the WinForms, and this is running in a separate
                //thread, so we need to call it - stupid MS security thingo.
                this.Invoke(new StatusDelegate(UpdateMergeControls));
                // The UI is refreshed at most once a second. Invoke waits until the UI thread has
                // run UpdateMergeControls.
                Thread.Sleep(1000);
            }

            //Invokde the ResetControls to update the progress bar
            this.Invoke(new StatusDelegate(ResetControls));

            //then we call the completion routine
            this.Invoke(new StatusDelegate(MergeProcessingComplete));
        }
                
        /// <summary>
        /// Occurs when a user clicks on the button to stop the merge process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStopMerge_Click(object sender, EventArgs e)
        {
            //simply append a message and call the complete function
            pstm.StatusMessages += "Merge Stopped.\r\n";
            // The completion runs here on the UI thread. It clears IsMerging, waits for the merge
            // thread and aborts the poller, so the poller's own completion call is not reached.
            MergeProcessingComplete();
        }

        /// <summary>
        /// Called when the merge is complete - see the PollMergeStatus loop, which
        /// calls this when its loop is complete.
        /// </summary>
        void MergeProcessingComplete()
        {            
            //enable stop merge, remove duplicates and merge funct. buttons
            btnRemoveDuplicates.Enabled = true;
            // Merge and dedup are usable again, and Stop is off, until the next merge.
            btnMerge.Enabled = true;
            btnStopMerge.Enabled = false;

            //make sure we update the pstm object so its looping can 
            //stop
            pstm.IsMerging = false;
            //let the merge finish the message it is copying, so that no half-made copy is left
            tMerge.Join();
            // Join has already returned at this point.
            tMerge.Abort();
            // Aborting the poller keeps it from running ResetControls and this completion a second
            // time after IsMerging goes false.
            tRefreshMergeScreen.Abort();

            //Set the progress bar back to 0
            progressStore.Value = 0;

            //Write our status out to the log before we clear them
            //from the UI
            WriteEventLogMessage(pstm.StatusMessages);      

            //write a final log message that we are completed
            WriteEventLogMessage("PSTMerge Completed Processing.");

            // The message box is modal and holds the UI thread until it is dismissed.
            MessageBox.Show("Processing Complete");

            // Stores are enumerated again so message counts include what was copied. Only the grid
            // is rebound; both combos keep the copies made at load.
            pstm.EnumerateStores();
            dgStores.DataSource = pstm.Stores;
        }

        #endregion

        #region Control Management

        /// <summary>
        /// Refreshes most controls based on returned data from
        /// a merge process.
        /// </summary>
        void UpdateMergeControls()
        {
            //set progress values from the current store
            progressStore.Maximum = pstm.CurrentStoreCount;
            // Value must lie between Minimum and Maximum or the ProgressBar throws, so Maximum is
            // set first. For example, with a count of 500, an index of 120 shows 24%.
            progressStore.Value = pstm.CurrentStoreIndex;
            
            //some stats labels that show status info
            lblCurrentItems.Text = "Items in this PST: " + pstm.CurrentStoreCount;
            lblDuplicates.Text = "Duplicates Not copied: " + pstm.Duplicates;
            lblItemsIndexed.Text = "Items Indexed: " + Convert.ToString(pstm.IndexCount);

            //set status messages - replaces prior status messages
            this.txtStatus.Text = pstm.StatusMessages;
            // The caret is placed after the last status message.
            txtStatus.SelectionStart = txtStatus.TextLength;

            //which PST are we working on and on what position
            txtStoreLabel.Text = "PST Progress for: " + pstm.Stores.Rows[pstm.CurrentStore]["FilePath"].ToString()
                + " - " + pstm.RunningStore + "/" + pstm.TotalIncludedStores;
        }

        /// <summary>
        /// Resets some control values
        /// </summary>
        void ResetControls()
        {
            // Lowering Maximum to 0 also pulls Value down to 0. Only the merge bar is reset; the
            // dedup bar is zeroed in DedupProcessingComplete.
            progressStore.Maximum = 0;
            progressStore.Value = 0;
        }


        #endregion

        #region Event Logging

        /// <summary>
        /// Writes out an event log message based on a given 
        /// string.
        /// </summary>
        /// <param name="Message">String Message</param>
        void WriteEventLogMessage(string Message)
        {
            // m_logfile is a relative name, so the file lands in the process's current directory.
            // AppendAllText creates it on first write. Each entry starts on a new line with the
            // date and time.
            File.AppendAllText(m_logfile,
                "\r\n" + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString()
                + ":" + Message);
        }

        #endregion

        #region Duplicates

        /// <summary>
        /// Starts the duplicate removal process.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRemoveDuplicates_Click(object sender, EventArgs e)
        {
            //get ready for processing by initializing our
            //values again
            pstm.Init();

            //disable the merge button, stop merge and remove 
            //duplicates until we are done
            btnMerge.Enabled = false;
            // Nothing on the form stops a dedup once it starts. The buttons come back only in
            // DedupProcessingComplete.
            btnStopMerge.Enabled = false;
            btnRemoveDuplicates.Enabled = false;

            //get the selected store
            pstm.DedupStore = this.comboDedup.SelectedValue.ToString();    

            //enable the dedup flag on our pstm object
            pstm.IsRemovingDuplicates = true;

            //delegate for the duplicate removal, which deletes the
            //emails (returns a void)
            ThreadStart DedupDelegate = new ThreadStart(pstm.RemoveDuplicates);

            // start a new thread with the poll status method.
            ThreadStart DedupPollingDelegate = new ThreadStart(PollDedupStatus);

            //setup the thread for removing duplicates
            tDedup = new Thread(DedupDelegate);

            //setup the second thread for polling our processing status
            tRefreshDedupScreen = new Thread(DedupPollingDelegate);

            //start her up
            tDedup.Start();
            // IsRemovingDuplicates was set before the threads start, so the poller enters its
            // loop.
            tRefreshDedupScreen.Start();
        }

        /// <summary>
        /// Polls the progress on a dedup
        /// </summary>
        private void PollDedupStatus()
        {
            //while processing, we call the update controls method
            //sleep for a second on every iteration, update the UI from
            //the pstm objects status, etc.
            while (pstm.IsRemovingDuplicates == true)
            {
                //For this call I had to use a delegate because
                //of some security restrictions.  You cannot refresh
                //WinForm controls via a separate thread 
                this.Invoke(new StatusDelegate(UpdateDedupControls));
                // Dedup progress is refreshed once a second, the same as the merge.
                Thread.Sleep(1000);
            }

            //invoke is needed again here due to the threaded environment.
            //This shuts down the polling event and finishes up.
            this.Invoke(new StatusDelegate(ResetControls));
            // The completion runs only from here, after the loop has seen IsRemovingDuplicates
            // cleared.
            this.Invoke(new StatusDelegate(DedupProcessingComplete));

        }

        /// <summary>
        /// Updates the main form controls based upon the pstm values
        /// </summary>
        void UpdateDedupControls()
        {
            //set progress values from the current store
            progressDedup.Maximum = pstm.CurrentStoreCount;
            // Maximum is set before Value for the same range rule as the merge bar.
            progressDedup.Value = pstm.CurrentStoreIndex;

            //show how many dupes were found so far
            this.txtDedupLabel.Text = "Duplicates Found and Removed: " + pstm.Duplicates;
        }

        /// <summary>
        /// Dedup processing completed routine
        /// </summary>
        void DedupProcessingComplete()
        {
            //enable buttons
            this.btnRemoveDuplicates.Enabled = true;
            // A finished dedup re-enables merging. Stop stays off because no merge is running.
            this.btnMerge.Enabled = true;
            this.btnStopMerge.Enabled = false;
            
            //shut down polling
            pstm.IsRemovingDuplicates = false;
            this.tDedup.Abort();
            this.tRefreshDedupScreen.Abort();


            //reset our progress bar, etc
            this.progressDedup.Value = 0;
            // The last poll can be up to a second old, so the final count is written again here.
            this.txtDedupLabel.Text = "Duplicates Found and Removed: " + pstm.Duplicates;

            //write out a log message
            WriteEventLogMessage(pstm.StatusMessages);
            WriteEventLogMessage("PST Dedup Completed Processing.");

            // Duplicates still holds this run's count, because Init runs only when the next
            // operation starts.
            MessageBox.Show("Processing Complete - Removed " + pstm.Duplicates + " duplicates.");
            // Stores are enumerated again so the grid shows counts after the deletions.
            pstm.EnumerateStores();
            this.dgStores.DataSource = pstm.Stores;
        }

        #endregion     

        #region Delegates
        /// <summary>
        /// required delegate for the form func. calls to say WinForm controls.
        /// Used in a Invoke() method.
        /// </summary>
        private delegate void StatusDelegate();

        #endregion
    }
}
