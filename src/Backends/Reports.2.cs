/*
 * Stores report definitions as small XML files and reads them back. saveReport writes one file per
 * report, named after the report, in a Reports folder beside the executable, creating that folder
 * first. loadReport parses one file into a Report and uses empty values for anything missing.
 * loadAllReports makes sure the same folder exists, then loads every top-level .xml file in the
 * directory it is given. If the folder cannot be created, an error is logged and the application
 * is asked to exit.
 */
using System.IO;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Xml;
using System;
using System.Text;
using System.Globalization;
using System.Diagnostics;
using System.Windows.Forms;
using CyteVik.Frontends;

namespace CyteVik.Backends {
    static class Reports {
        //Public methods
        public static void saveReport(Report report) {
            //If directory does not exist, create it
            if (!Directory.Exists(Application.StartupPath + "\\Reports")) {
                try {
                    Directory.CreateDirectory(Application.StartupPath + "\\Reports");
                } catch (Exception ex) {
                    List<object> data = new List<object>();
                    data.Add(ex.Message);
                    Log.createLogEntry(EventLogEntryType.Error, "Directory creation failed for Reports. Exiting.", data);
                    Application.Exit();
                    // Application.Exit only asks the message loop to close and does not stop this
                    // method, so the return is what skips the write.
                    return;
                }
            }

            //Create XML file
            XmlTextWriter reportWriter = new XmlTextWriter(Application.StartupPath + "\\" + "Reports" + "\\" + report.name + ".xml", System.Text.Encoding.UTF8);
            reportWriter.Formatting = Formatting.Indented;

            //Write header
            reportWriter.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");

            //Writing Reports
            reportWriter.WriteStartElement("Report");
            reportWriter.WriteElementString("Name", report.name);
            reportWriter.WriteElementString("Query", report.query);
            reportWriter.WriteElementString("Creator", report.creator);
            // Invariant short-date format gives month/day/four-digit-year text, which loadReport
            // parses back with the same culture.
            reportWriter.WriteElementString("Date", report.dateTime.ToString("d", CultureInfo.InvariantCulture));
            reportWriter.WriteEndElement();

            //Clean and close file
            reportWriter.Flush();
            reportWriter.Close();
        }
        public static Report loadReport(string path) {
            //Create default properties
            string reportName = String.Empty;
            string reportQuery = String.Empty;
            string reportCreator = String.Empty;
            DateTime reportDate = new DateTime();

            //Load XML file
            XmlDocument reports = new XmlDocument();
            // With no resolver, external resources the file refers to, such as DTDs, are not
            // fetched during Load.
            reports.XmlResolver = null;

            //Load configuration file
            try {
                // A load failure is only logged. The document stays empty, every tag lookup below
                // finds nothing, and the caller gets a report with empty strings and
                // DateTime.MinValue.
                reports.Load(path);
            } catch (Exception e) {
                List<object> data = new List<object>();
                data.Add("Report Location: " + path);
                data.Add(e.Message);
                Log.createLogEntry(EventLogEntryType.Error, "Unable to load a report from disk", data);
            }
            #region INITAL XML PARSING
            //Obtain nodelists
            XmlNodeList nameList = reports.GetElementsByTagName("Name");
            XmlNodeList queryList = reports.GetElementsByTagName("Query");
            XmlNodeList creatorList = reports.GetElementsByTagName("Creator");
            XmlNodeList dateList = reports.GetElementsByTagName("Date");


            //Check that the nodelists are not empty and fill values, else leave default
            if (nameList.Count > 0 && !String.IsNullOrEmpty(nameList[0].InnerText)) {
                reportName = nameList[0].InnerText;
            }

            if (queryList.Count > 0 && !String.IsNullOrEmpty(queryList[0].InnerText)) {
                reportQuery = queryList[0].InnerText;
            }

            if (creatorList.Count > 0 && !String.IsNullOrEmpty(creatorList[0].InnerText)) {
                reportCreator = creatorList[0].InnerText;
            }

            if (dateList.Count > 0 && !String.IsNullOrEmpty(dateList[0].InnerText)) {
                // If parsing fails, TryParse leaves reportDate at its default, so an unreadable
                // date also becomes DateTime.MinValue.
                DateTime.TryParse(dateList[0].InnerText, CultureInfo.InvariantCulture, DateTimeStyles.None, out reportDate);
            }
            #endregion

            //Create default report
            return new Report(reportName, reportQuery, reportCreator, reportDate);
        }

        public static List<Report> loadAllReports(string directoryPath) {
            //If directory does not exist, create it
            if (!Directory.Exists(Application.StartupPath + "\\Reports")) {
                try {
                    Directory.CreateDirectory(Application.StartupPath + "\\Reports");
                } catch (Exception ex) {
                    List<object> data = new List<object>();
                    data.Add(ex.Message);
                    Log.createLogEntry(EventLogEntryType.Error, "Directory creation failed for Reports. Exiting.", data);
                    Application.Exit();
                    return new List<Report>();
                }
            }

            List<Report> reportList = new List<Report>();

            //Iterate through all report files in directory
            foreach (var file in Directory.GetFiles(directoryPath, "*.xml", SearchOption.TopDirectoryOnly)) {  
                //Load report and add to list
                reportList.Add(loadReport(file));
            }

            return reportList;
        }
    }
}
