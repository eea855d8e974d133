namespace TranslationMachine
{
    partial class ParameterSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtboxDataFolder = new System.Windows.Forms.TextBox();
            this.txtboxSource = new System.Windows.Forms.TextBox();
            this.txtboxTarget = new System.Windows.Forms.TextBox();
            this.txtboxAlignment = new System.Windows.Forms.TextBox();
            this.txtboxStopwords = new System.Windows.Forms.TextBox();
            this.txtboxPostings = new System.Windows.Forms.TextBox();
            this.txtboxLengthCutOff = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.cmbboxDeletionCostContext = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtboxMatchCost = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtboxDeletionCost = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtboxInsertionCost = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtboxSubstitutionCost = new System.Windows.Forms.TextBox();
            this.chkboxEnableIndexing = new System.Windows.Forms.CheckBox();
            this.chkboxEnableLengthHeuristic = new System.Windows.Forms.CheckBox();
            this.chkboxEnableTargetComparison = new System.Windows.Forms.CheckBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtboxPostEditedSourceFileName = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtboxPostEditedTargetFileName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(68, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Data Folder Path";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(64, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Source File Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(488, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Target File Name";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(52, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Alignment File Name";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(489, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Stopwords File Name";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(58, 92);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Postings File Name";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(489, 92);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(76, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Length Cut Off";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(489, 196);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(191, 13);
            this.label8.TabIndex = 7;
            this.label8.Text = "Translated Word Deletion Cost Context";
            // 
            // txtboxDataFolder
            // 
            this.txtboxDataFolder.Location = new System.Drawing.Point(161, 6);
            this.txtboxDataFolder.Name = "txtboxDataFolder";
            this.txtboxDataFolder.Size = new System.Drawing.Size(322, 20);
            this.txtboxDataFolder.TabIndex = 8;
            // 
            // txtboxSource
            // 
            this.txtboxSource.Location = new System.Drawing.Point(161, 36);
            this.txtboxSource.Name = "txtboxSource";
            this.txtboxSource.Size = new System.Drawing.Size(158, 20);
            this.txtboxSource.TabIndex = 9;
            // 
            // txtboxTarget
            // 
            this.txtboxTarget.Location = new System.Drawing.Point(325, 36);
            this.txtboxTarget.Name = "txtboxTarget";
            this.txtboxTarget.Size = new System.Drawing.Size(158, 20);
            this.txtboxTarget.TabIndex = 10;
            // 
            // txtboxAlignment
            // 
            this.txtboxAlignment.Location = new System.Drawing.Point(161, 63);
            this.txtboxAlignment.Name = "txtboxAlignment";
            this.txtboxAlignment.Size = new System.Drawing.Size(158, 20);
            this.txtboxAlignment.TabIndex = 11;
            // 
            // txtboxStopwords
            // 
            this.txtboxStopwords.Location = new System.Drawing.Point(325, 63);
            this.txtboxStopwords.Name = "txtboxStopwords";
            this.txtboxStopwords.Size = new System.Drawing.Size(158, 20);
            this.txtboxStopwords.TabIndex = 12;
            // 
            // txtboxPostings
            // 
            this.txtboxPostings.Location = new System.Drawing.Point(161, 89);
            this.txtboxPostings.Name = "txtboxPostings";
            this.txtboxPostings.Size = new System.Drawing.Size(158, 20);
            this.txtboxPostings.TabIndex = 13;
            // 
            // txtboxLengthCutOff
            // 
            this.txtboxLengthCutOff.Location = new System.Drawing.Point(325, 89);
            this.txtboxLengthCutOff.Name = "txtboxLengthCutOff";
            this.txtboxLengthCutOff.Size = new System.Drawing.Size(158, 20);
            this.txtboxLengthCutOff.TabIndex = 14;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(325, 256);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(158, 23);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cmbboxDeletionCostContext
            // 
            this.cmbboxDeletionCostContext.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbboxDeletionCostContext.FormattingEnabled = true;
            this.cmbboxDeletionCostContext.Items.AddRange(new object[] {
            "Word Level",
            "Character Level"});
            this.cmbboxDeletionCostContext.Location = new System.Drawing.Point(325, 193);
            this.cmbboxDeletionCostContext.Name = "cmbboxDeletionCostContext";
            this.cmbboxDeletionCostContext.Size = new System.Drawing.Size(158, 21);
            this.cmbboxDeletionCostContext.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(78, 118);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Match Reward";
            // 
            // txtboxMatchCost
            // 
            this.txtboxMatchCost.Location = new System.Drawing.Point(161, 115);
            this.txtboxMatchCost.Name = "txtboxMatchCost";
            this.txtboxMatchCost.Size = new System.Drawing.Size(158, 20);
            this.txtboxMatchCost.TabIndex = 19;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(488, 118);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 13);
            this.label10.TabIndex = 20;
            this.label10.Text = "Deletion Cost";
            // 
            // txtboxDeletionCost
            // 
            this.txtboxDeletionCost.Location = new System.Drawing.Point(325, 115);
            this.txtboxDeletionCost.Name = "txtboxDeletionCost";
            this.txtboxDeletionCost.Size = new System.Drawing.Size(158, 20);
            this.txtboxDeletionCost.TabIndex = 21;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(84, 148);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(71, 13);
            this.label11.TabIndex = 22;
            this.label11.Text = "Insertion Cost";
            // 
            // txtboxInsertionCost
            // 
            this.txtboxInsertionCost.Location = new System.Drawing.Point(161, 141);
            this.txtboxInsertionCost.Name = "txtboxInsertionCost";
            this.txtboxInsertionCost.Size = new System.Drawing.Size(158, 20);
            this.txtboxInsertionCost.TabIndex = 23;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(488, 144);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(86, 13);
            this.label12.TabIndex = 24;
            this.label12.Text = "Substitution Cost";
            // 
            // txtboxSubstitutionCost
            // 
            this.txtboxSubstitutionCost.Location = new System.Drawing.Point(325, 141);
            this.txtboxSubstitutionCost.Name = "txtboxSubstitutionCost";
            this.txtboxSubstitutionCost.Size = new System.Drawing.Size(158, 20);
            this.txtboxSubstitutionCost.TabIndex = 25;
            // 
            // chkboxEnableIndexing
            // 
            this.chkboxEnableIndexing.AutoSize = true;
            this.chkboxEnableIndexing.Location = new System.Drawing.Point(649, 36);
            this.chkboxEnableIndexing.Name = "chkboxEnableIndexing";
            this.chkboxEnableIndexing.Size = new System.Drawing.Size(102, 17);
            this.chkboxEnableIndexing.TabIndex = 26;
            this.chkboxEnableIndexing.Text = "Enable Indexing";
            this.chkboxEnableIndexing.UseVisualStyleBackColor = true;
            // 
            // chkboxEnableLengthHeuristic
            // 
            this.chkboxEnableLengthHeuristic.AutoSize = true;
            this.chkboxEnableLengthHeuristic.Location = new System.Drawing.Point(649, 62);
            this.chkboxEnableLengthHeuristic.Name = "chkboxEnableLengthHeuristic";
            this.chkboxEnableLengthHeuristic.Size = new System.Drawing.Size(139, 17);
            this.chkboxEnableLengthHeuristic.TabIndex = 27;
            this.chkboxEnableLengthHeuristic.Text = "Enable Length Heuristic";
            this.chkboxEnableLengthHeuristic.UseVisualStyleBackColor = true;
            // 
            // chkboxEnableTargetComparison
            // 
            this.chkboxEnableTargetComparison.AutoSize = true;
            this.chkboxEnableTargetComparison.Location = new System.Drawing.Point(649, 85);
            this.chkboxEnableTargetComparison.Name = "chkboxEnableTargetComparison";
            this.chkboxEnableTargetComparison.Size = new System.Drawing.Size(151, 17);
            this.chkboxEnableTargetComparison.TabIndex = 28;
            this.chkboxEnableTargetComparison.Text = "Enable Target Comparison";
            this.chkboxEnableTargetComparison.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(7, 170);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(148, 13);
            this.label13.TabIndex = 29;
            this.label13.Text = "Post Edited Source File Name";
            // 
            // txtboxPostEditedSourceFileName
            // 
            this.txtboxPostEditedSourceFileName.Location = new System.Drawing.Point(161, 167);
            this.txtboxPostEditedSourceFileName.Name = "txtboxPostEditedSourceFileName";
            this.txtboxPostEditedSourceFileName.Size = new System.Drawing.Size(158, 20);
            this.txtboxPostEditedSourceFileName.TabIndex = 30;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(488, 170);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(145, 13);
            this.label14.TabIndex = 31;
            this.label14.Text = "Post Edited Target File Name";
            // 
            // txtboxPostEditedTargetFileName
            // 
            this.txtboxPostEditedTargetFileName.Location = new System.Drawing.Point(325, 167);
            this.txtboxPostEditedTargetFileName.Name = "txtboxPostEditedTargetFileName";
            this.txtboxPostEditedTargetFileName.Size = new System.Drawing.Size(158, 20);
            this.txtboxPostEditedTargetFileName.TabIndex = 32;
            // 
            // ParameterSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(839, 291);
            this.Controls.Add(this.txtboxPostEditedTargetFileName);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtboxPostEditedSourceFileName);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.chkboxEnableTargetComparison);
            this.Controls.Add(this.chkboxEnableLengthHeuristic);
            this.Controls.Add(this.chkboxEnableIndexing);
            this.Controls.Add(this.txtboxSubstitutionCost);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtboxInsertionCost);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtboxDeletionCost);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtboxMatchCost);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbboxDeletionCostContext);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtboxLengthCutOff);
            this.Controls.Add(this.txtboxPostings);
            this.Controls.Add(this.txtboxStopwords);
            this.Controls.Add(this.txtboxAlignment);
            this.Controls.Add(this.txtboxTarget);
            this.Controls.Add(this.txtboxSource);
            this.Controls.Add(this.txtboxDataFolder);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "ParameterSettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Change Parameters";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtboxDataFolder;
        private System.Windows.Forms.TextBox txtboxSource;
        private System.Windows.Forms.TextBox txtboxTarget;
        private System.Windows.Forms.TextBox txtboxAlignment;
        private System.Windows.Forms.TextBox txtboxStopwords;
        private System.Windows.Forms.TextBox txtboxPostings;
        private System.Windows.Forms.TextBox txtboxLengthCutOff;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox cmbboxDeletionCostContext;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtboxMatchCost;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtboxDeletionCost;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtboxInsertionCost;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtboxSubstitutionCost;
        private System.Windows.Forms.CheckBox chkboxEnableIndexing;
        private System.Windows.Forms.CheckBox chkboxEnableLengthHeuristic;
        private System.Windows.Forms.CheckBox chkboxEnableTargetComparison;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtboxPostEditedSourceFileName;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtboxPostEditedTargetFileName;
    }
}
