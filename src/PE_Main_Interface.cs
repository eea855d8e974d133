/*
 * Builds the main translation window, loading Key=Value settings from Parameters.txt beside the
 * executable and feeding them to one shared Translator during construction. Typing a sentence and
 * pressing Translate lists every suggestion the translator returns, colouring each word by its
 * edit letter. The Parameters button opens a settings window whose ParameterChangedEvent runs
 * LoadParameters again, which rereads the file and reloads the same translator. The Bulk
 * Translation button hands that same translator to a bulk window, so it also works from the data
 * of the latest load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace TranslationMachine
{
    public class PE_Main_Interface : Form
    {
        private TextBox txtboxInput;
        private Button btnTranslate;
        private RichTextBox rtxtboxOutput;
        private Button btnParameters;
        private Button btnBulkTranslation;

        /// <summary>
        /// This one instance is reloaded by each LoadParameters call and shared with every bulk
        /// window, so a reload also changes what those windows translate with.
        /// </summary>
        private Translator translator = new Translator();
        private string parameterFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Parameters.txt");
        /// <summary>
        /// Stays null until the constructor's first load; the Translate handler and the settings
        /// window both read it.
        /// </summary>
        private Dictionary<string, string> paramKeyValues = null;
        private IContainer components = null;

        public PE_Main_Interface()
        {
            this.InitializeComponent();
            this.LoadParameters();
        }

        /// <summary>
        /// Reads the parameter file, one Key=Value a line, and reloads the translator from it. The
        /// data folder is taken beside the executable unless it is absolute.
        /// </summary>
        private void LoadParameters()
        {
            // Each load builds a fresh dictionary, so a settings window opened earlier keeps the
            // dictionary it was handed, not this one.
            paramKeyValues = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(parameterFile))
            {
                // Splitting into at most two parts keeps any later '=' in the value: "Folder=a=b"
                // gives key "Folder" and value "a=b". A line with no '=' is skipped, and a
                // repeated key keeps its last value.
                string[] pair = line.Split(new char[] { '=' }, 2);
                if (pair.Length == 2)
                    paramKeyValues[pair[0]] = pair[1];
            }

            // A key missing from the file makes the indexer throw KeyNotFoundException, which
            // escapes the constructor or the event handler that called this method.
            string dataFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, paramKeyValues[Resource.Keys[0]]);
            // LoadData takes the costs as match, insertion, deletion, substitution; the keys run
            // MatchReward, DeletionCost, InsertionCost, SubstitutionCost. No key holds the number
            // of suggestions, so five are asked for.
            translator.LoadData(Path.Combine(dataFolder, paramKeyValues[Resource.Keys[1]]),
                Path.Combine(dataFolder, paramKeyValues[Resource.Keys[2]]),
                Path.Combine(dataFolder, paramKeyValues[Resource.Keys[3]]),
                Path.Combine(dataFolder, paramKeyValues[Resource.Keys[5]]),
                Convert.ToDouble(paramKeyValues[Resource.Keys[6]]),
                Convert.ToBoolean(paramKeyValues[Resource.Keys[12]]),
                Convert.ToBoolean(paramKeyValues[Resource.Keys[13]]),
                Convert.ToBoolean(paramKeyValues[Resource.Keys[14]]),
                Resource.GetDeletionCostContextEnumFromString(paramKeyValues[Resource.Keys[7]]),
                Convert.ToDouble(paramKeyValues[Resource.Keys[8]]),
                Convert.ToDouble(paramKeyValues[Resource.Keys[10]]),
                Convert.ToDouble(paramKeyValues[Resource.Keys[9]]),
                Convert.ToDouble(paramKeyValues[Resource.Keys[11]]),
                5,
                Path.Combine(dataFolder, paramKeyValues[Resource.Keys[15]]),
                Path.Combine(dataFolder, paramKeyValues[Resource.Keys[16]]));
        }

        /// <summary>
        /// Lists each suggestion as its number and source sentence, then its target sentence on the
        /// next line, each word coloured by its edit letter.
        /// </summary>
        private void btnTranslate_Click(object sender, EventArgs e)
        {
            string sentence = txtboxInput.Text;
            // Blank or whitespace-only input returns before the output is cleared, so the previous
            // suggestions stay visible.
            if (string.IsNullOrWhiteSpace(sentence))
                return;

            string extraSpace;
            // This key is optional. If it is missing the result is false, because TryGetValue
            // fails first and the conversion never runs. If it is present, its text must be a
            // boolean such as "True" or "False".
            bool addBlankFirst = paramKeyValues.TryGetValue(Resource.Keys[17], out extraSpace) && Convert.ToBoolean(extraSpace);

            rtxtboxOutput.Clear();
            List<TranslationResult> result = translator.GetTranslation(sentence);
            for (int i = 0; i < result.Count; i++)
            {
                // The addition runs left to right, so the index is summed before it becomes text:
                // i = 0 gives "1: ", not "01: ".
                rtxtboxOutput.AppendText(i + 1 + ": ", Color.Black, false);
                AppendWords(result[i].SourceLanguageSentence, result[i].SourceSentenceMapping, false);
                rtxtboxOutput.AppendText(Environment.NewLine, Color.Black, false);
                AppendWords(result[i].DestinationLanguageSentence, result[i].DestinationSentenceMapping, addBlankFirst);
                rtxtboxOutput.AppendText(Environment.NewLine + Environment.NewLine, Color.Black, false);
            }
        }

        /// <summary>
        /// Pairs word i with letter i, as far as both go.
        /// </summary>
        private void AppendWords(string sentence, char[] mapping, bool addBlankFirst)
        {
            // Words come from single spaces, so "a  b" gives "a", "", "b", and the empty word
            // still takes a letter. Words left over beyond the mapping's length are not shown, and
            // neither are extra letters.
            string[] words = sentence.Split(' ');
            for (int i = 0; i < words.Length && i < mapping.Length; i++)
            {
                rtxtboxOutput.AppendText(words[i] + " ", GetColor(mapping[i]), addBlankFirst);
            }
        }

        private static Color GetColor(char letter)
        {
            // Upper-casing lets 'd' show red like 'D'. A space, which marks a match, and any other
            // letter show in black.
            switch (Char.ToUpper(letter))
            {
                case 'S':
                    return Color.Blue;
                case 'D':
                    return Color.Red;
                case 'I':
                    return Color.Green;
                default:
                    return Color.Black;
            }
        }

        private void btnParameters_Click(object sender, EventArgs e)
        {
            ParameterSettingsForm parameterSettingsForm = new ParameterSettingsForm(parameterFile, paramKeyValues);
            // Each click opens another modeless window with its own subscription, so any of them
            // can trigger a reload.
            parameterSettingsForm.ParameterChangedEvent += this.LoadParameters;
            parameterSettingsForm.Show();
        }

        private void btnBulkTranslation_Click(object sender, EventArgs e)
        {
            // Every click creates a new, modeless window.
            new BulkTranslationForm(translator).Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Name values set here are the strings the tests look up with Controls.Find.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtboxInput = new System.Windows.Forms.TextBox();
            this.btnTranslate = new System.Windows.Forms.Button();
            this.rtxtboxOutput = new System.Windows.Forms.RichTextBox();
            this.btnParameters = new System.Windows.Forms.Button();
            this.btnBulkTranslation = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtboxInput
            // 
            this.txtboxInput.Location = new System.Drawing.Point(12, 12);
            this.txtboxInput.Name = "txtboxInput";
            this.txtboxInput.Size = new System.Drawing.Size(540, 20);
            this.txtboxInput.TabIndex = 0;
            // 
            // btnTranslate
            // 
            this.btnTranslate.Location = new System.Drawing.Point(570, 10);
            this.btnTranslate.Name = "btnTranslate";
            this.btnTranslate.Size = new System.Drawing.Size(90, 23);
            this.btnTranslate.TabIndex = 1;
            this.btnTranslate.Text = "Translate";
            this.btnTranslate.UseVisualStyleBackColor = true;
            this.btnTranslate.Click += new System.EventHandler(this.btnTranslate_Click);
            // 
            // rtxtboxOutput
            // 
            this.rtxtboxOutput.Location = new System.Drawing.Point(12, 45);
            this.rtxtboxOutput.Name = "rtxtboxOutput";
            this.rtxtboxOutput.ReadOnly = true;
            this.rtxtboxOutput.Size = new System.Drawing.Size(648, 330);
            this.rtxtboxOutput.TabIndex = 2;
            this.rtxtboxOutput.Text = "";
            // 
            // btnParameters
            // 
            this.btnParameters.Location = new System.Drawing.Point(12, 390);
            this.btnParameters.Name = "btnParameters";
            this.btnParameters.Size = new System.Drawing.Size(120, 30);
            this.btnParameters.TabIndex = 3;
            this.btnParameters.Text = "Parameters";
            this.btnParameters.UseVisualStyleBackColor = true;
            this.btnParameters.Click += new System.EventHandler(this.btnParameters_Click);
            // 
            // btnBulkTranslation
            // 
            this.btnBulkTranslation.Location = new System.Drawing.Point(150, 390);
            this.btnBulkTranslation.Name = "btnBulkTranslation";
            this.btnBulkTranslation.Size = new System.Drawing.Size(120, 30);
            this.btnBulkTranslation.TabIndex = 4;
            this.btnBulkTranslation.Text = "Bulk Translation";
            this.btnBulkTranslation.UseVisualStyleBackColor = true;
            this.btnBulkTranslation.Click += new System.EventHandler(this.btnBulkTranslation_Click);
            // 
            // PE_Main_Interface
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 432);
            this.Controls.Add(this.btnBulkTranslation);
            this.Controls.Add(this.btnParameters);
            this.Controls.Add(this.rtxtboxOutput);
            this.Controls.Add(this.btnTranslate);
            this.Controls.Add(this.txtboxInput);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "PE_Main_Interface";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Translation Machine";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
