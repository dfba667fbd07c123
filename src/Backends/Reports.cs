using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

namespace CyteVik.Backends
{
    static class Reports
    {
        public static void saveReport(Report report)
        {
            //Check to see if report directory exists
            if (!Directory.Exists(Application.StartupPath + "\\Reports")){
                //Directory doesn't exist, create it.
                try{ 
                    Directory.CreateDirectory(Application.StartupPath + "\\Reports");
                }catch(Exception e){
                    //directory couldn't be created.  Log to event viewer.
                    List<object> args = new List<object>();
                    args.Add(e.Message);
                    Log.createLogEntry(System.Diagnostics.EventLogEntryType.Error, "Directory creation failed for Reports. Exiting.", args);
                    //since we can't create reports directory, we might as well just die.
                    Application.Exit();
                    // Application.Exit only starts shutdown, so return here to avoid writing into
                    // the missing directory.
                    return;
                }            
            }
            
            // The name becomes the file name directly. A report with the same name overwrites the
            // existing file.
            XmlTextWriter writer = new XmlTextWriter(Application.StartupPath + "\\Reports\\" + report.name + ".xml", Encoding.UTF8);          

            // WriteStartDocument is never called, so the declaration is written by hand below.
            writer.Formatting = Formatting.Indented;
            
            //<?xml version="1.0" encoding="UTF-8" ?> 
            writer.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
            //<Report>
            writer.WriteStartElement("Report");
            //<Name>name</Name>
            writer.WriteElementString("Name", report.name );
            //<Query>query</Query>
            writer.WriteElementString("Query", report.query );
            //<Creator>Creator</Creator>
            writer.WriteElementString("Creator", report.creator );
            //<Date>Now</Date>
            writer.WriteElementString("Date", report.dateTime.ToString("d", CultureInfo.InvariantCulture) );
            // The Date element keeps only the day, in invariant short form. A loaded report
            // therefore has midnight as its time.
            writer.WriteEndElement();
                       
            writer.Flush();
                       
            writer.Close();
        }

        public static Report loadReport(string path)
        {
            string name = String.Empty;
            string query = String.Empty;
            string creator = String.Empty;
            DateTime date = new DateTime();

            XmlDocument doc = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by a report file are not
            // fetched while loading.
            doc.XmlResolver = null;
            try
            {
                // A failed load is logged but not rethrown. The empty document then yields a
                // Report with empty strings and a default date.
                doc.Load(path);
            }
            catch (Exception e)
            {
                //We can't read/load this report.  We should log this event.
                List<object> args = new List<object>();
                args.Add("Report Location: " + path);
                args.Add(e.Message);
                Log.createLogEntry(System.Diagnostics.EventLogEntryType.Error, "Unable to load a report from disk", args);
            }
            // Only the first element of each name anywhere in the document is used.
            XmlNodeList nameList = doc.GetElementsByTagName("Name");
            XmlNodeList queryList = doc.GetElementsByTagName("Query");
            XmlNodeList creatorList = doc.GetElementsByTagName("Creator");
            XmlNodeList dateList = doc.GetElementsByTagName("Date");

            //If data exists add it here.  Validation is done when report is ran,
            //Where we check all values for actual data.
            if (nameList.Count > 0 && !String.IsNullOrEmpty(nameList[0].InnerText))
                name = nameList[0].InnerText;
            if (queryList.Count > 0 && !String.IsNullOrEmpty(queryList[0].InnerText))
                query = queryList[0].InnerText;
            if (creatorList.Count > 0 && !String.IsNullOrEmpty(creatorList[0].InnerText))
                creator = creatorList[0].InnerText;
            // A failed parse leaves date at DateTime.MinValue. Parsing uses the invariant culture
            // to match the format saveReport writes.
            if (dateList.Count > 0 && !String.IsNullOrEmpty(dateList[0].InnerText))
                DateTime.TryParse(dateList[0].InnerText, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);

            return new Report(name, query, creator, date);
        }

        /// <summary>
        /// The directory checked and created is always StartupPath\Reports, whatever directoryPath
        /// is. GetFiles throws if directoryPath does not exist.
        /// </summary>
        public static List<Report> loadAllReports(string directoryPath)
        {
            //Check to see if report directory exists
            if (!Directory.Exists(Application.StartupPath + "\\Reports"))
            {
                //Directory doesn't exist, create it.
                try
                {
                    Directory.CreateDirectory(Application.StartupPath + "\\Reports");
                }
                catch (Exception e)
                {
                    //directory couldn't be created.  Log to event viewer.
                    List<object> args = new List<object>();
                    args.Add(e.Message);
                    Log.createLogEntry(System.Diagnostics.EventLogEntryType.Error, "Directory creation failed for Reports. Exiting.", args);
                    //since we can't create reports directory, we might as well just die.
                    Application.Exit();
                    // Application.Exit does not stop this method, so the caller still gets control
                    // and an empty list.
                    return new List<Report>();
                }
            }
            //Create the list
            List<Report> reportList = new List<Report>();
            //Find all xml files in the report directory.
            string[] fileList = Directory.GetFiles(directoryPath, "*.xml", SearchOption.TopDirectoryOnly);
            // Every *.xml file yields a Report, even one that failed to load, so the list has one
            // entry per file.
            foreach (string s in fileList)
            {
                //Add file to reports.
                reportList.Add(loadReport(s));
            }
            //return reportlist
            return reportList;
        }
    }
}
