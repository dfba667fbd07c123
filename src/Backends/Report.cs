/*
 * Holds a saved report's name, SQL text, creator and creation time, plus a short date string fixed
 * at construction.
 */
using System;

namespace CyteVik.Backends
{
    class Report
    {
        //Class for storing report data
        public readonly string name;
        public readonly string query;
        public readonly string creator;
        public readonly string date;
        public readonly DateTime dateTime;
        public Report(string name, string query, string creator, DateTime dateTime)
        {
            this.name = name;
            this.query = query;
            this.creator = creator;
            this.dateTime = dateTime;
            // "d" uses the current culture's short date pattern, so the string follows the locale
            // in effect at construction.
            this.date = dateTime.ToString("d");
        }
    }
}
