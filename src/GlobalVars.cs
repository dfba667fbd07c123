using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace CyteVik {
	/// <summary>
	/// The GlobalVars class holds global helper methods.
	/// </summary>
	static class GlobalVars{

        /// This method parses all environment variables in the input path and returns a new string that
        /// replaces those variables with their values.
        /// <param name="path">A string representing the path that contains environment variables.</param>
        /// <returns>Returns a string in which any environment variables in the original path were replaced.</returns>
        public static string parsePath(string path) {

            string parsedString = path;
            var environmentVariables = Environment.GetEnvironmentVariables();

            foreach (System.Collections.DictionaryEntry de in environmentVariables) {
                // The presence test runs on the original path and ignores case. Variables not in
                // the environment stay as literal %NAME% text. A null path throws here.
                if (path.ToLower(System.Globalization.CultureInfo.InvariantCulture).Contains("%" + de.Key.ToString().ToLower() + "%")) {
                    string value = (string)de.Value;
                    // Using a match evaluator inserts the value literally, so a "$" in it is not
                    // read as a substitution pattern. For example, with TEMP set to C:\Temp,
                    // "%temp%\log" becomes "C:\Temp\log".
                    parsedString = Regex.Replace(parsedString, Regex.Escape("%" + de.Key + "%"), match => value, RegexOptions.IgnoreCase);
                }
            }

            return parsedString;
        }
    }
}
