/*
 * Edits the settings held in a parameter file and writes them back to it. The caller passes the
 * file path and a dictionary keyed by the names in Resource.Keys, and the constructor copies each
 * value into a control. Save rewrites the file as one "key=value" line per key, raises
 * ParameterChangedEvent, and disposes the form. Entries for Resource.Keys[0] to [16] must be in
 * the dictionary, while Resource.Keys[17] is optional and passed through unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;


namespace TranslationMachine
{
    public partial class ParameterSettingsForm : Form
    {
        public delegate void ParameterChangeEventDelegate();
        /// <summary>
        /// Raised with no arguments, and only after the file has been written and closed.
        /// </summary>
        public event ParameterChangeEventDelegate ParameterChangedEvent;

        /// <summary>
        /// Path that Save overwrites; it comes only from the constructor.
        /// </summary>
        private string parameterFile = string.Empty;
        // Has no control here; the value handed in is written back as it came, when there is one.
        private string isExtraSpaceBetweenTranslatedWordsNeeded = null;

        /// <summary>
        /// The indexer reads below throw KeyNotFoundException if any of Resource.Keys[0] to [16] is
        /// missing from paramKeyValues.
        /// </summary>
        public ParameterSettingsForm(string paramFile, Dictionary<string,string> paramKeyValues)
        {
            InitializeComponent();
            this.parameterFile = paramFile;
			
			this.txtboxDataFolder.Text = paramKeyValues[Resource.Keys[0]];
            this.txtboxSource.Text = paramKeyValues [Resource.Keys [1]];
			this.txtboxTarget.Text = paramKeyValues [Resource.Keys [2]];
			this.txtboxAlignment.Text = paramKeyValues [Resource.Keys [3]];
			this.txtboxStopwords.Text = paramKeyValues [Resource.Keys [4]];
			this.txtboxPostings.Text = paramKeyValues [Resource.Keys [5]];
			this.txtboxLengthCutOff.Text = paramKeyValues [Resource.Keys [6]];
			this.txtboxMatchCost.Text = paramKeyValues [Resource.Keys [8]];
			this.txtboxDeletionCost.Text = paramKeyValues [Resource.Keys [9]];
			this.txtboxInsertionCost.Text = paramKeyValues [Resource.Keys [10]];
			this.txtboxSubstitutionCost.Text = paramKeyValues [Resource.Keys [11]];
			// Convert.ToBoolean accepts "True" or "False" in any case, which matches what
			// bool.ToString writes in Save, and throws FormatException on any other text.
			this.chkboxEnableIndexing.Checked = Convert.ToBoolean(paramKeyValues [Resource.Keys [12]]);
			this.chkboxEnableLengthHeuristic.Checked = Convert.ToBoolean(paramKeyValues [Resource.Keys [13]]);
			this.chkboxEnableTargetComparison.Checked = Convert.ToBoolean(paramKeyValues [Resource.Keys [14]]);
			this.txtboxPostEditedSourceFileName.Text = paramKeyValues [Resource.Keys[15]];
			this.txtboxPostEditedTargetFileName.Text = paramKeyValues [Resource.Keys[16]];
			// When the key is absent, TryGetValue leaves the field null, and Save then writes no
			// line for it.
			paramKeyValues.TryGetValue(Resource.Keys[17], out this.isExtraSpaceBetweenTranslatedWordsNeeded);
			// The combo box holds two items, so the mapped value must be 0 or 1, or this setter
			// throws ArgumentOutOfRangeException.
			this.cmbboxDeletionCostContext.SelectedIndex = (int)Resource.GetDeletionCostContextEnumFromString(paramKeyValues [Resource.Keys [7]]);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The parameter file is truncated and rewritten in full. Any line not among the keys of
            // Resource.Keys is lost.
            StreamWriter sw = new StreamWriter(this.parameterFile);
			sw.WriteLine (Resource.Keys [0] + "=" + this.txtboxDataFolder.Text);
			sw.WriteLine (Resource.Keys [1] + "=" + this.txtboxSource.Text);
			sw.WriteLine (Resource.Keys [2] + "=" + this.txtboxTarget.Text);
			sw.WriteLine (Resource.Keys [3] + "=" + this.txtboxAlignment.Text);
			sw.WriteLine (Resource.Keys[4] + "=" + this.txtboxStopwords.Text);
			sw.WriteLine (Resource.Keys[5] + "=" + this.txtboxPostings.Text);
			sw.WriteLine (Resource.Keys[6] + "=" + this.txtboxLengthCutOff.Text);
			sw.WriteLine (Resource.Keys[7] + "=" + Resource.GetDeletionCostContextStringFromEnum(this.cmbboxDeletionCostContext.SelectedIndex));
			sw.WriteLine (Resource.Keys[8] + "=" + this.txtboxMatchCost.Text);
			sw.WriteLine (Resource.Keys[9] + "=" + this.txtboxDeletionCost.Text);
			sw.WriteLine (Resource.Keys[10] + "=" + this.txtboxInsertionCost.Text);
			sw.WriteLine (Resource.Keys[11] + "=" + this.txtboxSubstitutionCost.Text);
			sw.WriteLine (Resource.Keys[12] + "=" + this.chkboxEnableIndexing.Checked.ToString());
			sw.WriteLine (Resource.Keys[13] + "=" + this.chkboxEnableLengthHeuristic.Checked.ToString());
			sw.WriteLine (Resource.Keys[14] + "=" + this.chkboxEnableTargetComparison.Checked.ToString());
			sw.WriteLine (Resource.Keys [15] + "=" + this.txtboxPostEditedSourceFileName.Text);
			sw.WriteLine (Resource.Keys [16] + "=" + this.txtboxPostEditedTargetFileName.Text);
			if (this.isExtraSpaceBetweenTranslatedWordsNeeded != null)
				sw.WriteLine (Resource.Keys [17] + "=" + this.isExtraSpaceBetweenTranslatedWordsNeeded);

            // Closing flushes the writer before the event fires, so a handler that reads the file
            // sees every line.
            sw.Close();

            if (ParameterChangedEvent != null)
            {
                ParameterChangedEvent();
            }

            // Disposing closes the form, so it can't be shown again after a save.
            this.Dispose();
        }
    }
}
