using System;
using System.Collections;
using System.Globalization;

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
                // The match test ignores case, but Replace below is case-sensitive and uses the
                // variable's own casing, so "%windir%" is found yet not replaced when the key is
                // "WINDIR".
                if (path.ToLower(CultureInfo.InvariantCulture).Contains("%" + de.Key.ToString().ToLower() + "%"))
                {
                    pPath = pPath.Replace("%" + (string)de.Key + "%", (string)de.Value);
                }
            }

            return pPath;
        }
    }
}
