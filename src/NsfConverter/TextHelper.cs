using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
namespace NsfConverter
{
    partial class TextHelper
    {
        private string[] separators;
        private List<string> items;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string ReplaceText(StringBuilder e, string i, string o)
        {
            // Replace changes the caller's StringBuilder in place as well as returning the text.
            e.Replace(i, o);
            return e.ToString();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetFirstPart(string e)
        {
            try
            {
                if (!String.IsNullOrEmpty(e))
                {
                    string[] i = e.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                    // Splitting drops empty pieces, so leading separators are skipped; if every
                    // piece is empty, i[0] throws and the catch returns e unchanged.
                    e = i[0];
                }
            }
            catch { }
            return e;
        }
    }
}
