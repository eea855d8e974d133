/*
 * Drives the main window the way a user would, by finding controls by Name, setting their text or
 * check state and calling PerformClick. Results are read back from the output box, the parameter
 * file and the bulk output file. Parallel runs are disabled because the tests share the
 * Parameters.txt file beside the executable and the process-wide Application.OpenForms list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TranslationMachine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The three jobs, driven through the main window as Program starts it, on the shipped
/// Parameters.txt and sample memory in the test's output folder.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Searches nested controls too. Single throws unless exactly one control has that name.
    /// </summary>
    private static T Find<T>(Control parent, string name) where T : Control
    {
        return (T)parent.Controls.Find(name, true).Single();
    }

    private static T OpenForm<T>() where T : Form
    {
        // Last picks the most recently opened form of that type, because forms opened by earlier
        // clicks or tests can still be open.
        return Application.OpenForms.OfType<T>().Last();
    }

    /// <summary>
    /// PerformClick runs the handler synchronously, so the output box is already filled when it is
    /// returned.
    /// </summary>
    private static RichTextBox Translate(PE_Main_Interface window, string sentence)
    {
        Find<TextBox>(window, "txtboxInput").Text = sentence;
        Find<Button>(window, "btnTranslate").PerformClick();
        return Find<RichTextBox>(window, "rtxtboxOutput");
    }

    [Fact]
    public void MainWindowShowsColouredSuggestionsForTypedSentence()
    {
        using (var window = new PE_Main_Interface())
        {
            window.Show();
            RichTextBox output = Translate(window, "the big cat sat on a mat");

            // The split on '\n' and the trimming drop the blank separator lines and the trailing
            // space after each word. Each suggestion leaves two lines, so 10 lines means the five
            // suggestions LoadParameters asks for.
            string[] lines = output.Text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToArray();
            Assert.Equal("1: the cat sat on the mat", lines[0]);
            Assert.Equal("die Katze sass auf der Matte", lines[1]);
            Assert.Equal(10, lines.Length);
            // Selecting "der", the first three letters of "der Matte", checks a substituted word,
            // which is blue. "Matte" matches and stays black.
            output.Select(output.Text.IndexOf("der Matte"), 3);
            Assert.Equal(Color.Blue.ToArgb(), output.SelectionColor.ToArgb());
            output.Select(output.Text.IndexOf("Matte"), 5);
            Assert.Equal(Color.Black.ToArgb(), output.SelectionColor.ToArgb());
        }
    }

    [Fact]
    public void SavedParametersChangeTheNextTranslation()
    {
        string parameterFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Parameters.txt");
        // The shipped text is restored in the finally block, because Save writes to the same file
        // the other tests load.
        string shipped = File.ReadAllText(parameterFile);
        try
        {
            using (var window = new PE_Main_Interface())
            {
                window.Show();
                Find<Button>(window, "btnParameters").PerformClick();
                var dialog = OpenForm<ParameterSettingsForm>();
                // These asserts expect the enabled length heuristic with a 0.9 cut-off to leave a
                // second suggestion but no third.
                Find<CheckBox>(dialog, "chkboxEnableLengthHeuristic").Checked = true;
                Find<TextBox>(dialog, "txtboxLengthCutOff").Text = "0.9";
                Find<Button>(dialog, "btnSave").PerformClick();

                string text = Translate(window, "the big cat sat on a mat").Text;
                Assert.Contains("2: the dog sat on the floor", text);
                Assert.DoesNotContain("3:", text);
                Assert.Contains("IsExtraSpaceBetweenTranslatedWordsNeeded=False", File.ReadAllText(parameterFile));
            }
        }
        finally
        {
            File.WriteAllText(parameterFile, shipped);
        }
    }

    [Fact]
    public void ParameterDialogSavesWhatItWasHanded()
    {
        string file = Path.GetTempFileName();
        var values = new Dictionary<string, string>();
        foreach (string key in Resource.Keys)
            values[key] = key + ".txt";
        // The numeric keys get "0.25", the boolean keys get "True" and the context key gets an
        // exact enum name, so every value the dialog may parse is valid.
        foreach (int i in new[] { 6, 8, 9, 10, 11 })
            values[Resource.Keys[i]] = "0.25";
        foreach (int i in new[] { 12, 13, 14, 17 })
            values[Resource.Keys[i]] = "True";
        values[Resource.Keys[7]] = "Character";

        var dialog = new ParameterSettingsForm(file, values);
        dialog.Show();
        Find<Button>(dialog, "btnSave").PerformClick();

        // Splitting at the first '=' mirrors LoadParameters. ToDictionary throws on a repeated
        // key, so each key must be saved exactly once.
        var saved = File.ReadAllLines(file).Select(l => l.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p[1]);
        Assert.Equal(values, saved);
        File.Delete(file);
    }

    [Fact]
    public void BulkTranslationWritesTaggedSuggestionsBesideTheInput()
    {
        // A fresh folder lets the file counts and the output pattern see only this test's files.
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(folder);
        string input = Path.Combine(folder, "input.txt");
        File.WriteAllLines(input, new[] { "the big red car is fast", "the dog is small" });

        using (var window = new PE_Main_Interface())
        {
            window.Show();
            Find<Button>(window, "btnBulkTranslation").PerformClick();
            var bulk = OpenForm<BulkTranslationForm>();

            // A path that does not exist must produce no file, so the folder still holds only
            // input.txt.
            Find<TextBox>(bulk, "txtboxFilePath").Text = Path.Combine(folder, "missing.txt");
            Find<Button>(bulk, "btnBulkTranslate").PerformClick();
            Assert.Single(Directory.GetFiles(folder));

            Find<TextBox>(bulk, "txtboxFilePath").Text = input;
            Find<Button>(bulk, "btnBulkTranslate").PerformClick();
            string[] outputs;
            // The loop pumps window messages every 50 ms until an output file with content exists,
            // or until 30 seconds pass.
            DateTime until = DateTime.Now.AddSeconds(30);
            do
            {
                Application.DoEvents();
                Thread.Sleep(50);
                outputs = Directory.GetFiles(folder, "input.txt_Translated_*.txt");
            }
            while ((outputs.Length == 0 || new FileInfo(outputs[0]).Length == 0) && DateTime.Now < until);
            // One more pump runs any pending updates to the form before its title is checked.
            Application.DoEvents();

            Assert.Equal("Bulk Translation", bulk.Text);
            string[] lines = File.ReadAllLines(outputs.Single());
            Assert.Equal("Input: the big red car is fast", lines[0]);
            Assert.Equal("1: <S>a</S> red car is fast", lines[2]);
            Assert.Equal("---> <S>ein</S> rotes Auto ist schnell", lines[3]);
            Assert.Contains("2: the <S>house</S> is <S>old</S>", lines);
            int second = Array.IndexOf(lines, "Input: the dog is small");
            Assert.Equal("1: the dog is small", lines[second + 2]);
            Assert.Equal("---> der Hund ist klein", lines[second + 3]);
            // Opening with FileShare.None throws IOException if anything still holds input.txt
            // open, so this checks the file was released.
            using (File.Open(input, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
        }
        Directory.Delete(folder, true);
    }
}
