/*
 * Lets the user pick a text file and translates it line by line with a shared Translator, writing
 * the results to a new file beside the source. Translate opens both streams on the UI thread and
 * hands them to DoTranslation on a pool thread. A continuation closes the streams once the loop
 * ends or faults. DoTranslation reports progress in the window title through UpdateCount and
 * UpdateTitle, which marshal back to the UI thread, and it polls the flag that Stop sets. Each
 * result's per-word edit letters are rendered as tagged sentences by GetSentenceWithXMLMapping.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TranslationMachine
{
    public class BulkTranslationForm : Form
    {
        private TextBox txtboxFilePath;
        private Button btnBrowse;
        private Button btnBulkTranslate;
        private Button btnStop;

        /// <summary>
        /// Used with BeginInvoke so that UpdateCount can queue itself on the UI thread; its
        /// signature must match UpdateCount.
        /// </summary>
        private delegate void UpdateCountDelegate(int count);

        private delegate void UpdateTitleDelegate(string title);

        /// <summary>
        /// Supplied by the caller and used for every line; its data must already be loaded, because
        /// GetTranslation reads its dictionaries directly.
        /// </summary>
        private Translator translator = null;
        /// <summary>
        /// Cleared on each Translate click and set by Stop; DoTranslation checks it after reading a
        /// line and before translating it, so the line already being translated still finishes.
        /// </summary>
        private bool stopTranslation = false;
        private object syncObject = new object();
        private IContainer components = null;

        public BulkTranslationForm(Translator t)
        {
            this.InitializeComponent();
            this.translator = t;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            openFileDialog.RestoreDirectory = true;
            openFileDialog.Title = "Select Source File";

            var result = openFileDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                string sFileName = openFileDialog.SafeFileName;
                // The full path is rebuilt from the chosen file's folder and its bare name.
                string folderPath = Path.GetDirectoryName(openFileDialog.FileName);
                txtboxFilePath.Text = Path.Combine(folderPath, sFileName);
            }
        }

        private void btnBulkTranslate_Click(object sender, EventArgs e)
        {
            stopTranslation = false;
            string sourceFilePath = txtboxFilePath.Text;

            // A missing or empty path does nothing, and no output file is created.
            if (!File.Exists(sourceFilePath))
                return;

            FileInfo sourceFile = new FileInfo(sourceFilePath);
            // The output keeps the source's full name, extension included, then adds _Translated_,
            // the current year, month, day, hour, minute and second joined by underscores without
            // zero padding, and .txt.
            string destFile = Path.Combine(sourceFile.DirectoryName,
                sourceFile.Name + "_Translated_" + DateTime.Now.Year + "_" + DateTime.Now.Month + "_" + DateTime.Now.Day + "_" + DateTime.Now.Hour + "_" + DateTime.Now.Minute + "_" + DateTime.Now.Second + ".txt");

            // Both streams belong to the continuation below, which closes them; DoTranslation only
            // reads and writes.
            StreamWriter sw = new StreamWriter(destFile);
            StreamReader sr = new StreamReader(sourceFilePath);

            // Translation runs off the UI thread, and the continuation closes the writer once the
            // task ends, even if it faulted, and the reader with it. A fault is then shown.
            Task.Run(() => DoTranslation(sw, sr)).ContinueWith((taskResult) =>
            {
                if (sw != null)
                {
                    sw.Close();
                }
                sr.Close();
                if (taskResult.IsFaulted)
                    MessageBox.Show(taskResult.Exception.InnerException.Message, "Bulk Translation", MessageBoxButtons.OK);
            });
        }

        private void DoTranslation(StreamWriter sw, StreamReader sr)
        {
            // Starts at 1 so the first title update reports one processed line.
            int count = 1;
            for (string testSentence = sr.ReadLine(); testSentence != null; testSentence = sr.ReadLine())
            {
                if (stopTranslation)
                    break;

                Application.DoEvents();

                // For each line the output is an Input header, a blank line, a numbered source
                // line and a ---> destination line for each match, and a closing blank line.
                sw.WriteLine("Input: " + testSentence);
                sw.WriteLine();

                // Exact post-edited matches come first, then memory matches in ascending score
                // order, where a lower score is better.
                List<TranslationResult> result = translator.GetTranslation(testSentence);

                for (int i = 0; i < result.Count; i++)
                {
                    string sSource = GetSentenceWithXMLMapping(result[i].SourceLanguageSentence, result[i].SourceSentenceMapping);
                    // TrimStart drops the leading space the tagger puts before the first word; i +
                    // 1 is added before the string is joined, so matches are numbered from 1.
                    sw.WriteLine(i + 1 + ": " + sSource.TrimStart());

                    string sDest = GetSentenceWithXMLMapping(result[i].DestinationLanguageSentence, result[i].DestinationSentenceMapping);
                    sw.WriteLine("---> " + sDest.TrimStart());
                }

                sw.WriteLine();
                UpdateCount(count);
                count++;
            }

            // Restores the title once the file is exhausted or Stop has been pressed.
            UpdateTitle("Bulk Translation");
        }

        private void UpdateCount(int count)
        {
            // On the worker thread this queues the same method on the UI thread without waiting,
            // so the worker does not block on the UI; the queued call finds InvokeRequired false
            // and sets the title.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UpdateCountDelegate(UpdateCount), count);
            }
            else
                this.Text = count + " sentence(s) processed.....";
        }

        private void UpdateTitle(string title)
        {
            // Marshals to the UI thread the same way UpdateCount does.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UpdateTitleDelegate(UpdateTitle), title);
            }
            else
                this.Text = title;
        }

        /// <summary>
        /// Puts a tag after each edited word: "a b" with mapping "S " gives "a&lt;S&gt; b ",
        /// trailing space included; letters other than D, I, S and space add no tag.
        /// </summary>
        private string GetSentenceWithMapping(string sentence, char[] mapping)
        {
            string result = string.Empty;

            string[] sentenceTokens = sentence.Split(' ');
            // Only as many words as both the sentence and the mapping cover are rendered; extra
            // words or letters are dropped.
            int length = sentenceTokens.Length > mapping.Length ? mapping.Length : sentenceTokens.Length;

            for (int i = 0; i < length; i++)
            {
                result += sentenceTokens[i];

                switch (Char.ToUpper(mapping[i]))
                {
                    case 'D':
                    case 'I':
                    case 'S':
                        result += "<" + Char.ToUpper(mapping[i]) + ">";
                        break;
                    case ' ':
                        break;
                }

                result += " ";
            }

            return result;
        }

        /// <summary>
        /// Wraps each run of words sharing the same edit letter in one tag pair, and leaves matched
        /// words (space) untagged. For "a b c" with mapping "SS " this gives " &lt;S&gt;a
        /// b&lt;/S&gt; c". A run at the end of the sentence is closed too.
        /// </summary>
        private string GetSentenceWithXMLMapping(string sentence, char[] mapping)
        {
            string result = string.Empty;

            string[] sentenceTokens = sentence.Split(' ');
            int length = sentenceTokens.Length > mapping.Length ? mapping.Length : sentenceTokens.Length;

            // Because prevLetter starts as a space, the first word always gets a leading space,
            // plus an opening tag if it is edited, and callers trim that space; curLetter's
            // initial value is overwritten before it is read.
            char prevLetter = ' ';
            char curLetter = 'X';
            for (int i = 0; i < length; i++)
            {
                curLetter = Char.ToUpper(mapping[i]);

                if (prevLetter != curLetter)
                {
                    if (prevLetter == ' ')
                    {
                        result += " <" + curLetter + ">";
                    }
                    else if (curLetter != ' ')
                    {
                        // A change from one edit letter straight to another closes the old tag and
                        // opens the new one: "SD" over "a b" gives " <S>a</S> <D>b</D>".
                        result += "</" + prevLetter + "> <" + curLetter + ">";
                    }
                    else if (curLetter == ' ')
                    {
                        result += "</" + prevLetter + "> ";
                    }
                    result += sentenceTokens[i];
                }
                else
                {
                    result += " " + sentenceTokens[i];
                }

                prevLetter = curLetter;
            }

            if (prevLetter != ' ')
                result += "</" + prevLetter + ">";

            return result;
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            // The flag is read only between lines, so Stop does not interrupt a line that is
            // already being translated.
            lock (syncObject)
            {
                stopTranslation = true;
            }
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
        /// Builds the fixed-size window and connects the Browse, Translate and Stop buttons to
        /// their click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtboxFilePath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnBulkTranslate = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtboxFilePath
            // 
            this.txtboxFilePath.Location = new System.Drawing.Point(12, 12);
            this.txtboxFilePath.Name = "txtboxFilePath";
            this.txtboxFilePath.Size = new System.Drawing.Size(502, 20);
            this.txtboxFilePath.TabIndex = 0;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(540, 12);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnBulkTranslate
            // 
            this.btnBulkTranslate.Location = new System.Drawing.Point(79, 61);
            this.btnBulkTranslate.Name = "btnBulkTranslate";
            this.btnBulkTranslate.Size = new System.Drawing.Size(166, 42);
            this.btnBulkTranslate.TabIndex = 2;
            this.btnBulkTranslate.Text = "Translate";
            this.btnBulkTranslate.UseVisualStyleBackColor = true;
            this.btnBulkTranslate.Click += new System.EventHandler(this.btnBulkTranslate_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(295, 61);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(114, 42);
            this.btnStop.TabIndex = 3;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 140);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnBulkTranslate);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtboxFilePath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bulk Translation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
