// Stand-in for the host program's API (CamBam.ThisApplication), which is not on these machines:
// its prompts and message boxes, on standard input and output.
using System;
using System.Globalization;

namespace CamBam
{
    public static class ThisApplication
    {
        // Reads one line and converts it to the type asked for; a blank line or the end of input cancels (null).
        public static object PromptForValue(string prompt, string title, Type type)
        {
            Console.WriteLine("{0}: {1}", title, prompt);
            string line = Console.ReadLine();
            if (string.IsNullOrWhiteSpace(line))
            {
                return null;
            }
            return Convert.ChangeType(line, type, CultureInfo.InvariantCulture);
        }

        public static void MsgBox(string text)
        {
            Console.WriteLine(text);
        }
    }
}
