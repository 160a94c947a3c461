namespace PSTMerge
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.btnMerge = new System.Windows.Forms.Button();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.dgStores = new System.Windows.Forms.DataGridView();
            this.progressStore = new System.Windows.Forms.ProgressBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblItemsIndexed = new System.Windows.Forms.Label();
            this.lblDuplicates = new System.Windows.Forms.Label();
            this.lblCurrentItems = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboOutput = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnStopMerge = new System.Windows.Forms.Button();
            this.txtStoreLabel = new System.Windows.Forms.TextBox();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabMerge = new System.Windows.Forms.TabPage();
            this.tabDedup = new System.Windows.Forms.TabPage();
            this.txtDedupLabel = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnRemoveDuplicates = new System.Windows.Forms.Button();
            this.progressDedup = new System.Windows.Forms.ProgressBar();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.comboDedup = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgStores)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabMerge.SuspendLayout();
            this.tabDedup.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMerge
            // 
            this.btnMerge.Location = new System.Drawing.Point(38, 271);
            this.btnMerge.Name = "btnMerge";
            this.btnMerge.Size = new System.Drawing.Size(193, 23);
            this.btnMerge.TabIndex = 4;
            this.btnMerge.Text = "Start Merge";
            this.btnMerge.UseVisualStyleBackColor = true;
            this.btnMerge.Click += new System.EventHandler(this.btnMerge_Click);
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(6, 15);
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStatus.Size = new System.Drawing.Size(252, 82);
            this.txtStatus.TabIndex = 5;
            this.txtStatus.TabStop = false;
            // 
            // dgStores
            // 
            this.dgStores.AllowUserToAddRows = false;
            this.dgStores.AllowUserToDeleteRows = false;
            this.dgStores.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgStores.Location = new System.Drawing.Point(20, 19);
            this.dgStores.Name = "dgStores";
            this.dgStores.ReadOnly = true;
            this.dgStores.RowHeadersVisible = false;
            this.dgStores.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgStores.Size = new System.Drawing.Size(479, 149);
            this.dgStores.TabIndex = 7;
            // 
            // progressStore
            // 
            this.progressStore.Location = new System.Drawing.Point(16, 444);
            this.progressStore.Name = "progressStore";
            this.progressStore.Size = new System.Drawing.Size(520, 23);
            this.progressStore.TabIndex = 8;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblItemsIndexed);
            this.groupBox1.Controls.Add(this.lblDuplicates);
            this.groupBox1.Controls.Add(this.lblCurrentItems);
            this.groupBox1.Location = new System.Drawing.Point(17, 300);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(241, 107);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Statistics";
            // 
            // lblItemsIndexed
            // 
            this.lblItemsIndexed.AutoSize = true;
            this.lblItemsIndexed.Location = new System.Drawing.Point(30, 78);
            this.lblItemsIndexed.Name = "lblItemsIndexed";
            this.lblItemsIndexed.Size = new System.Drawing.Size(76, 13);
            this.lblItemsIndexed.TabIndex = 3;
            this.lblItemsIndexed.Text = "Items Indexed:";
            // 
            // lblDuplicates
            // 
            this.lblDuplicates.AutoSize = true;
            this.lblDuplicates.Location = new System.Drawing.Point(30, 53);
            this.lblDuplicates.Name = "lblDuplicates";
            this.lblDuplicates.Size = new System.Drawing.Size(116, 13);
            this.lblDuplicates.TabIndex = 2;
            this.lblDuplicates.Text = "Duplicates Not Copied:";
            // 
            // lblCurrentItems
            // 
            this.lblCurrentItems.AutoSize = true;
            this.lblCurrentItems.Location = new System.Drawing.Point(30, 28);
            this.lblCurrentItems.Name = "lblCurrentItems";
            this.lblCurrentItems.Size = new System.Drawing.Size(89, 13);
            this.lblCurrentItems.TabIndex = 1;
            this.lblCurrentItems.Text = "Items in this PST:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtStatus);
            this.groupBox2.Location = new System.Drawing.Point(273, 300);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(264, 107);
            this.groupBox2.TabIndex = 10;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Status";
            // 
            // comboOutput
            // 
            this.comboOutput.FormattingEnabled = true;
            this.comboOutput.Location = new System.Drawing.Point(22, 19);
            this.comboOutput.Name = "comboOutput";
            this.comboOutput.Size = new System.Drawing.Size(479, 21);
            this.comboOutput.TabIndex = 11;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.dgStores);
            this.groupBox3.Location = new System.Drawing.Point(18, 17);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(519, 184);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Input PST Files (Crtl + Click to Select multiple files)";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboOutput);
            this.groupBox4.Location = new System.Drawing.Point(16, 207);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(521, 53);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Output PST";
            // 
            // btnStopMerge
            // 
            this.btnStopMerge.Location = new System.Drawing.Point(297, 271);
            this.btnStopMerge.Name = "btnStopMerge";
            this.btnStopMerge.Size = new System.Drawing.Size(193, 23);
            this.btnStopMerge.TabIndex = 14;
            this.btnStopMerge.Text = "Stop Merge";
            this.btnStopMerge.UseVisualStyleBackColor = true;
            this.btnStopMerge.Click += new System.EventHandler(this.btnStopMerge_Click);
            // 
            // txtStoreLabel
            // 
            this.txtStoreLabel.BackColor = System.Drawing.SystemColors.Control;
            this.txtStoreLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStoreLabel.Location = new System.Drawing.Point(18, 426);
            this.txtStoreLabel.Name = "txtStoreLabel";
            this.txtStoreLabel.ReadOnly = true;
            this.txtStoreLabel.Size = new System.Drawing.Size(519, 13);
            this.txtStoreLabel.TabIndex = 15;
            this.txtStoreLabel.TabStop = false;
            this.txtStoreLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabMerge);
            this.tabMain.Controls.Add(this.tabDedup);
            this.tabMain.Location = new System.Drawing.Point(12, 12);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(565, 511);
            this.tabMain.TabIndex = 16;
            // 
            // tabMerge
            // 
            this.tabMerge.Controls.Add(this.groupBox3);
            this.tabMerge.Controls.Add(this.txtStoreLabel);
            this.tabMerge.Controls.Add(this.btnMerge);
            this.tabMerge.Controls.Add(this.btnStopMerge);
            this.tabMerge.Controls.Add(this.progressStore);
            this.tabMerge.Controls.Add(this.groupBox4);
            this.tabMerge.Controls.Add(this.groupBox1);
            this.tabMerge.Controls.Add(this.groupBox2);
            this.tabMerge.Location = new System.Drawing.Point(4, 22);
            this.tabMerge.Name = "tabMerge";
            this.tabMerge.Padding = new System.Windows.Forms.Padding(3);
            this.tabMerge.Size = new System.Drawing.Size(557, 485);
            this.tabMerge.TabIndex = 0;
            this.tabMerge.Text = "Merge Messages";
            this.tabMerge.UseVisualStyleBackColor = true;
            // 
            // tabDedup
            // 
            this.tabDedup.Controls.Add(this.txtDedupLabel);
            this.tabDedup.Controls.Add(this.groupBox6);
            this.tabDedup.Controls.Add(this.progressDedup);
            this.tabDedup.Controls.Add(this.groupBox5);
            this.tabDedup.Location = new System.Drawing.Point(4, 22);
            this.tabDedup.Name = "tabDedup";
            this.tabDedup.Padding = new System.Windows.Forms.Padding(3);
            this.tabDedup.Size = new System.Drawing.Size(557, 485);
            this.tabDedup.TabIndex = 1;
            this.tabDedup.Text = "Remove Duplicate Messages";
            this.tabDedup.UseVisualStyleBackColor = true;
            // 
            // txtDedupLabel
            // 
            this.txtDedupLabel.BackColor = System.Drawing.SystemColors.Control;
            this.txtDedupLabel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDedupLabel.Location = new System.Drawing.Point(16, 425);
            this.txtDedupLabel.Name = "txtDedupLabel";
            this.txtDedupLabel.ReadOnly = true;
            this.txtDedupLabel.Size = new System.Drawing.Size(519, 13);
            this.txtDedupLabel.TabIndex = 17;
            this.txtDedupLabel.TabStop = false;
            this.txtDedupLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.pictureBox1);
            this.groupBox6.Controls.Add(this.textBox1);
            this.groupBox6.Controls.Add(this.btnRemoveDuplicates);
            this.groupBox6.Location = new System.Drawing.Point(53, 115);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(453, 269);
            this.groupBox6.TabIndex = 16;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Remove Duplicate Messages";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(53, 42);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(50, 54);
            this.pictureBox1.TabIndex = 14;
            this.pictureBox1.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(109, 42);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(310, 139);
            this.textBox1.TabIndex = 13;
            this.textBox1.TabStop = false;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // btnRemoveDuplicates
            // 
            this.btnRemoveDuplicates.Location = new System.Drawing.Point(128, 200);
            this.btnRemoveDuplicates.Name = "btnRemoveDuplicates";
            this.btnRemoveDuplicates.Size = new System.Drawing.Size(193, 23);
            this.btnRemoveDuplicates.TabIndex = 12;
            this.btnRemoveDuplicates.Text = "Remove Duplicate Messages";
            this.btnRemoveDuplicates.UseVisualStyleBackColor = true;
            this.btnRemoveDuplicates.Click += new System.EventHandler(this.btnRemoveDuplicates_Click);
            // 
            // progressDedup
            // 
            this.progressDedup.Location = new System.Drawing.Point(16, 444);
            this.progressDedup.Name = "progressDedup";
            this.progressDedup.Size = new System.Drawing.Size(520, 23);
            this.progressDedup.TabIndex = 15;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.comboDedup);
            this.groupBox5.Location = new System.Drawing.Point(18, 19);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(521, 58);
            this.groupBox5.TabIndex = 14;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Choose PST";
            // 
            // comboDedup
            // 
            this.comboDedup.FormattingEnabled = true;
            this.comboDedup.Location = new System.Drawing.Point(22, 21);
            this.comboDedup.Name = "comboDedup";
            this.comboDedup.Size = new System.Drawing.Size(479, 21);
            this.comboDedup.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(292, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(283, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "PST Tools Copyright ©2009 Alex Sample - www.sampletools.example";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(588, 537);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Text = "PST Tools";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgStores)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabMerge.ResumeLayout(false);
            this.tabMerge.PerformLayout();
            this.tabDedup.ResumeLayout(false);
            this.tabDedup.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnMerge;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.DataGridView dgStores;
        private System.Windows.Forms.ProgressBar progressStore;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboOutput;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnStopMerge;
        private System.Windows.Forms.Label lblItemsIndexed;
        private System.Windows.Forms.Label lblDuplicates;
        private System.Windows.Forms.Label lblCurrentItems;
        private System.Windows.Forms.TextBox txtStoreLabel;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabMerge;
        private System.Windows.Forms.TabPage tabDedup;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.ComboBox comboDedup;
        private System.Windows.Forms.ProgressBar progressDedup;
        private System.Windows.Forms.Button btnRemoveDuplicates;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox txtDedupLabel;
    }
}
