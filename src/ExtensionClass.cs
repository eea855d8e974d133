/*
 * Adds a RichTextBox AppendText overload that writes text at the end in a chosen color, with
 * optional indentation.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TranslationMachine
{
    public static class ExtensionClass
    {
        public static void AppendText(this RichTextBox box, string text, Color color, bool addBlankFirst, int sameColorWordCount = 0)
        {
            // The caret is moved to the end and the color set first, so the text appended below
            // takes that color.
            box.SelectionStart = box.Text.Length;
            box.SelectionLength = text.Length;
            box.SelectionColor = color;

            if (addBlankFirst)
            {
                string initSpace = string.Empty;

                // The indent is sameColorWordCount plus four spaces, so 2 gives 6.
                for (int index = 0; index < sameColorWordCount + 4; index++)
                {
                    initSpace += " ";
                }

                box.AppendText(initSpace + text);
            }
            else
                box.AppendText(text);
        }
    }
}
