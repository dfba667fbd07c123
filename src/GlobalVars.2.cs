using System;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;

namespace CyteVik
{
    /// <summary>
    /// Common methods that be used throughout the project.
    /// </summary>
    static class GlobalVars
    {
        /// <summary>
        /// Expands %NAME% references using the current process environment; an unknown name is left
        /// as typed.
        /// </summary>
        public static String parsePath(String path)
        {
            String pPath = path;

            IDictionary eVariables = Environment.GetEnvironmentVariables();
            foreach (DictionaryEntry de in eVariables)
            {
                // Both the match test and the replace ignore case, so "%windir%" is replaced when
                // the key is "WINDIR"; the value is inserted literally.
                if (path.ToLower(CultureInfo.InvariantCulture).Contains("%" + de.Key.ToString().ToLower() + "%"))
                {
                    pPath = Regex.Replace(pPath, Regex.Escape("%" + (string)de.Key + "%"), m => (string)de.Value, RegexOptions.IgnoreCase);
                }
            }

            return pPath;
        }
    }
}
