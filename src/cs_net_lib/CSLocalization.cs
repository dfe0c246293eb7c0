using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace cs_net_lib
{
    /// <summary>
    /// The program's texts, read from a localization file in the program's folder with one
    /// "key=text" line each.
    /// </summary>
    public class CSLocalization
    {
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        public CSLocalization(string fileName)
        {
            foreach (string line in File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName)))
            {
                int split = line.IndexOf('=');
                if (split > 0)
                {
                    texts[line.Substring(0, split)] = line.Substring(split + 1);
                }
            }
        }

        /// <summary>Puts its text in place of each key that stands as the Text of the control or of any control in it.</summary>
        public void Localize(Control control)
        {
            string text;
            if (control.Text != null && texts.TryGetValue(control.Text, out text))
            {
                control.Text = text;
            }
            foreach (Control child in control.Controls)
            {
                Localize(child);
            }
        }

        /// <summary>The key's text, or the key itself when the file lacks it.</summary>
        public string GetText(string key)
        {
            string text;
            return texts.TryGetValue(key, out text) ? text : key;
        }
    }
}
