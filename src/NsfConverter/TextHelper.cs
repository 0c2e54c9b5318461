using System;
using System.Collections.Generic;
using System.Text;
namespace NsfConverter
{
    partial class TextHelper
    {
        private string[] separators;
        private List<string> items;
        internal string ReplaceText(StringBuilder text, string oldValue, string newValue)
        {
            // Replace changes the caller's StringBuilder in place as well as returning the text.
            text.Replace(oldValue, newValue);
            return text.ToString();
        }
        public string GetFirstPart(string text)
        {
            try
            {
                if (!String.IsNullOrEmpty(text))
                {
                    string[] parts = text.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                    // Splitting drops empty pieces, so leading separators are skipped; if every
                    // piece is empty, parts[0] throws and the catch returns text unchanged.
                    text = parts[0];
                }
            }
            catch { }
            return text;
        }
    }
}
