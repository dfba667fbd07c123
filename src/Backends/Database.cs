/*
 * Stores each user's policy response in a local SQL Server Compact file beside the executable and
 * answers count queries over it. The constructor builds the connection string, creates the file
 * and the Users table when absent, and then opens one long-lived connection that the query methods
 * share. Writes go through AddUserResponse, which counts existing rows for the username and then
 * chooses UpdateRow or InsertRow. Most methods log a failure and then return a default (false,
 * zero or null) instead of throwing. Disconnect closes and disposes the shared connection, after
 * which this instance can no longer serve queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;

namespace CyteVik.Backends
{
    class Database : IDisposable
    {
        /// <summary>
        /// Embedded in the connection string, so SqlCeEngine creates the file with this password
        /// and each later open must supply it.
        /// </summary>
        private const string dbPassword = "DATABASE_PASSWORD_PLACEHOLDER"; //Password for the database file
        private readonly SqlCeConnection dbConnection; //Declared for database connection
        /// <summary>
        /// Application.StartupPath has no trailing separator, hence the leading backslash in the
        /// file name.
        /// </summary>
        private readonly string dbLocation = string.Concat(Application.StartupPath, @"\JALNETECInformant.sdf"); //Database is in directory of exe
        /// <summary>
        /// Starts empty and is set once in the constructor, before the engine or any connection
        /// reads it.
        /// </summary>
        private readonly string dbConnectionString = string.Empty; //Used on connection attempts to SQL Server Compact

        public Database()
        {
            //Connect to database on open
            try
            {
                // Must be built before CheckAndRepair, because SqlCeEngine and CreateTables both
                // read this field.
                dbConnectionString = string.Format("DataSource='{0}'; Password='{1}'", dbLocation, dbPassword);
                dbConnection = new SqlCeConnection(dbConnectionString);
                // Order matters: the file has to exist before Connect opens it, or Open fails on a
                // missing database.
                CheckAndRepair();
                Connect();
            }
            catch (Exception e)
            {
                // Any failure above is logged and swallowed, so the object is still returned. If
                // the connection was created but never opened, isConnected then reports false,
                // which is what Program checks before starting its receivers.
                List<object> args = new List<object>();
                args.Add("Data Source: " + dbLocation);
                args.Add(e.Message);
                Log.createLogEntry(System.Diagnostics.EventLogEntryType.Error, "Database connection failed", args);
            }
        }

        /// <summary>
        /// Opening only from Closed avoids an InvalidOperationException on a repeated call, and a
        /// Broken connection is left as it is.
        /// </summary>
        private void Connect()
        {
            //Connect to database to allow for requests
            if (dbConnection.State == ConnectionState.Closed)
            {
                dbConnection.Open();
            }
        }

        /// <summary>
        /// Closes the connection only when it is open, but disposes it in every case.
        /// </summary>
        public void Disconnect()
        {
            //Disconnet and cleanup
            if (isConnected())
            {
                dbConnection.Close();
            }
            this.Dispose();
        }

        /// <summary>
        /// Only Open counts as connected. Connecting, Executing and Fetching fall to the default
        /// branch and report false.
        /// </summary>
        public bool isConnected()
        {
            //Return connection status
            switch (dbConnection.State)
            {
                case ConnectionState.Broken:
                    return false;
                case ConnectionState.Closed:
                    return false;
                case ConnectionState.Open:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Only the file's presence is checked, so an existing file without the Users table is left
        /// as it is. When the file is absent, SqlCeEngine creates an empty database using the
        /// password from the connection string, and then CreateTables adds the schema.
        /// </summary>
        private void CheckAndRepair()
        {
            //Check for file and makes if not there
            if (!File.Exists(dbLocation))
            {
                using (var en = new SqlCeEngine(dbConnectionString))
                {
                    en.CreateDatabase();
                }
                this.CreateTables();
            }
        }

        private void CreateTables()
        {
            //Create tables with the required format if it doesnt exist
            using (SqlCeConnection dbConnection = new SqlCeConnection(dbConnectionString))
            {
                dbConnection.Open();
                // ID is an auto-incrementing key. Username has no unique constraint, so keeping
                // one row per user depends on AddUserResponse choosing an update over an insert.
                SqlCeCommand create = new SqlCeCommand("CREATE TABLE Users (ID int IDENTITY (1,1) PRIMARY KEY, Username nvarchar (255), Response int, SystemName nvarchar (255), DateTime datetime , PolicyShown nvarchar (2000), SystemOSName nvarchar (500), SystemDomainRole nvarchar (500))", dbConnection);
                try
                {
                    create.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    List<object> args = new List<object>();
                    args.Add("SQL Non-Query: CREATE TABLE Users (ID int IDENTITY (1,1) PRIMARY KEY, Username nvarchar (255), Response int, SystemName nvarchar (255), DateTime datetime , PolicyShown nvarchar (2000), SystemOSName nvarchar (500), SystemDomainRole nvarchar (500))");
                    args.Add(e.Message);
                    Log.createLogEntry(System.Diagnostics.EventLogEntryType.Error, "Unable to create initial tables in database", args);
                    // Application.Exit returns normally, so the finally block still closes this
                    // connection and the constructor goes on to Connect.
                    Application.Exit();
                }
                finally
                {
                    if (dbConnection.State == ConnectionState.Open)
                    {
                        dbConnection.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Counts the rows for the username whose Response is 1, and treats any count above zero as
        /// accepted. A null username is sent as an empty string, and a query failure is logged and
        /// reported as not accepted.
        /// </summary>
        public bool HasUserAccepted(string username)
        {
            //Check if user has accepted the policy
            int result = 0;
            string query = "SELECT COUNT (Response) AS Result FROM Users WHERE Response = 1 AND Username = @username";
            using (SqlCeCommand cmd = new SqlCeCommand(query, dbConnection))
            {
                try
                {
                    cmd.Parameters.AddWithValue("@username", username ?? string.Empty);
                    using (SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Scrollable))
                    {
                        if (rs.HasRows)
                        {
                            rs.ReadFirst();
                            // A COUNT query always yields one row, so HasRows is true even when
                            // nothing matches, and the value read is then 0.
                            result = rs.GetInt32(rs.GetOrdinal("Result")); //Set result to count of response
                            rs.Close();
                        }
                    }
                }
                catch (Exception e)
                {
                    List<object> args = new List<object>();
                    args.Add("Username: " + username);
                    args.Add("SQL Query: " + query);
                    args.Add(e.Message);
                    Log.createLogEntry(System.Diagnostics.EventLogEntryType.Error, "Unable to perform a query on a user", args);
                }
            }

            // For example, a user with one row at Response 1 gives 1 and true, while a user whose
            // only row has Response 0 gives 0 and false.
            if (result > 0) //If count is greater than 0 then return true
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Counts the rows that have this username, then either rewrites every matching row through
        /// UpdateRow or inserts a new row through InsertRow. Unlike the other queries, this
        /// existence check has no try/catch, so its exceptions reach the caller.
        /// </summary>
        public void AddUserResponse(string username, int response, string systemName, DateTime time, string policyShown, string systemDomainRole, string systemOSName)
        {
            //Method to add user to database sent by a client
            bool userExists = false; //Check if the user already exists in the DB
            string query = "SELECT COUNT (Username) AS Result FROM Users WHERE Username = @username";
            using (SqlCeCommand cmd = new SqlCeCommand(query, dbConnection))
            {
                cmd.Parameters.AddWithValue("@username", username ?? string.Empty);
                using (SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Scrollable))
                {
                    if (rs.HasRows)
                    {
                        rs.ReadFirst();
                        // Any positive count sets userExists. For example, 1 or 3 duplicate rows
                        // both lead to an update, because the exact number is not used.
                        if (rs.GetInt32(rs.GetOrdinal("Result")) > 0)
                        {
                            userExists = true; //Found the user so update rather than insert
                        }
                    }
                }
            }

            if (userExists)
            {
                this.UpdateRow(username, response, systemName, time, policyShown, systemDomainRole, systemOSName); //Update user if already exist in DB
            }
            else
            {
                this.InsertRow(username, response, systemName, time, policyShown, systemDomainRole, systemOSName); //Insert user if didnt already exist in DB
            }
        }
        
        /// <summary>
        /// Adds one row with typed, sized parameters. A failure is logged and the row is not
        /// written, and the caller is not told.
        /// </summary>
        private void InsertRow(string username, int response, string systemName, DateTime time, string policyShown, string systemDomainRole, string systemOSName)
        {
            //Insert a new user
            using (SqlCeCommand cmd = new SqlCeCommand("INSERT INTO Users ([Username], [Response], [SystemName], [DateTime], [PolicyShown], [SystemOSName], [SystemDomainRole]) VALUES (@username, @response, @systemname, @datetime, @policyshown, @osname, @domainrole)", dbConnection))
            {
                try
                {
                    cmd.Parameters.Add("@username", System.Data.SqlDbType.NVarChar, 255).Value = username;
                    cmd.Parameters.Add("@response", System.Data.SqlDbType.Int, 4).Value = response;
                    cmd.Parameters.Add("@systemname", System.Data.SqlDbType.NVarChar, 255).Value = systemName;
                    cmd.Parameters.Add("@datetime", System.Data.SqlDbType.DateTime, 8).Value = time;
                    cmd.Parameters.Add("@policyshown", System.Data.SqlDbType.NVarChar, 2000).Value = policyShown;
                    cmd.Parameters.Add("@osname", System.Data.SqlDbType.NVarChar, 255).Value = systemOSName;
                    cmd.Parameters.Add("@domainrole", System.Data.SqlDbType.NVarChar, 255).Value = systemDomainRole;
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    List<object> args = new List<object>();
                    args.Add("Username: " + username);
                    args.Add("SQL Query: INSERT INTO Users ([Username], [Response], [SystemName], [DateTime], [PolicyShown], [SystemOSName], [SystemDomainRole]) VALUES (@username, @response, @systemname, @datetime, @policyshown, @osname, @domainrole)");
                    args.Add(e.Message);
                    Log.createLogEntry(System.Diagnostics.EventLogEntryType.Error, "Unable to insert a new user into the database", args);
                }
            }
        }

        /// <summary>
        /// Overwrites every column except ID and Username on each row whose Username matches. If no
        /// row matches, nothing changes and no error is raised.
        /// </summary>
        private void UpdateRow(string username, int response, string systemName, DateTime time, string policyShown, string systemDomainRole, string systemOSName)
        {
            //Update a user
            using (SqlCeCommand cmd = new SqlCeCommand("UPDATE Users SET Response = @response, SystemName = @systemname, DateTime = @datetime, PolicyShown = @policyshown, SystemOSName = @osname, SystemDomainRole = @domainrole WHERE Username = @username", dbConnection))
            {
                try
                {
                    cmd.Parameters.Add("@username", System.Data.SqlDbType.NVarChar, 255).Value = username;
                    cmd.Parameters.Add("@response", System.Data.SqlDbType.Int, 4).Value = response;
                    cmd.Parameters.Add("@systemname", System.Data.SqlDbType.NVarChar, 255).Value = systemName;
                    cmd.Parameters.Add("@datetime", System.Data.SqlDbType.DateTime, 8).Value = time;
                    cmd.Parameters.Add("@policyshown", System.Data.SqlDbType.NVarChar, 2000).Value = policyShown;
                    cmd.Parameters.Add("@osname", System.Data.SqlDbType.NVarChar, 255).Value = systemOSName;
                    cmd.Parameters.Add("@domainrole", System.Data.SqlDbType.NVarChar, 255).Value = systemDomainRole;
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    List<object> args = new List<object>();
                    args.Add("Username: " + username);
                    args.Add("SQL Query: UPDATE Users SET Response = @response, SystemName = @systemname, DateTime = @datetime, PolicyShown = @policyshown, SystemOSName = @osname, SystemDomainRole = @domainrole WHERE Username = @username");
                    args.Add(e.Message);
                    Log.createLogEntry(System.Diagnostics.EventLogEntryType.Error, "Unable to update a user's details", args);
                }
            }
        }

        /// <summary>
        /// Response 1 means accepted here, just as in HasUserAccepted. Every row is counted, so
        /// duplicate rows for one user each add one.
        /// </summary>
        public int CountAcceptedResponses()
        {
            //Get total number of accepted responses in the DB
            using (SqlCeCommand cmd = new SqlCeCommand("SELECT COUNT (Response) AS Result FROM Users WHERE Response = 1", dbConnection))
            {
                try
                {
                    using (SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Scrollable))
                    {
                        if (rs.HasRows)
                        {
                            rs.ReadFirst();
                            int result = rs.GetInt32(rs.GetOrdinal("Result"));
                            rs.Close();
                            return result;
                        }
                    }
                    // Reached only when the result set reports no rows, which a COUNT query does
                    // not normally produce.
                    return 0;
                }
                catch (Exception e)
                {
                    List<object> args = new List<object>();
                    args.Add("SQL Query: SELECT COUNT (Response) AS Result FROM Users WHERE Response = 1");
                    args.Add(e.Message);
                    // Returns 0 on failure, so a caller cannot tell an error apart from an empty
                    // table.
                    Log.createLogEntry(System.Diagnostics.EventLogEntryType.Error, "Failed to get graphing data from the database", args);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Mirrors CountAcceptedResponses with Response 0. A row with any other value, such as 2,
        /// appears in neither total.
        /// </summary>
        public int CountDeclinedResponses()
        {
            //Get total number of declined responses
            using (SqlCeCommand cmd = new SqlCeCommand("SELECT COUNT (Response) AS Result FROM Users WHERE Response = 0", dbConnection))
            {
                try
                {
                    using (SqlCeResultSet rs = cmd.ExecuteResultSet(ResultSetOptions.Scrollable))
                    {
                        if (rs.HasRows)
                        {
                            rs.ReadFirst();
                            int result = rs.GetInt32(rs.GetOrdinal("Result"));
                            rs.Close();
                            return result;
                        }
                    }
                    return 0;
                }
                catch (Exception e)
                {
                    List<object> args = new List<object>();
                    args.Add("SQL Query: SELECT COUNT (Response) AS Result FROM Users WHERE Response = 0");
                    args.Add(e.Message);
                    Log.createLogEntry(System.Diagnostics.EventLogEntryType.Error, "Failed to get graphing data from the database", args);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Runs caller-supplied SQL text unchanged and without parameters on the shared connection,
        /// and returns a scrollable result set for the caller to close. On failure it logs a
        /// warning and returns null, so callers must check for null.
        /// </summary>
        public SqlCeResultSet getQueryResultSet(string query)
        {
            //Run a query and return the result set
            SqlCeResultSet resultSet = null;
            try
            {
                using (SqlCeCommand cmd = new SqlCeCommand(query, dbConnection))
                {
                    resultSet = cmd.ExecuteResultSet(ResultSetOptions.Scrollable);
                }
            }
            catch (Exception e)
            {
                List<object> args = new List<object>();
                args.Add("SQL Query: " + query);
                args.Add(e.Message);
                Log.createLogEntry(System.Diagnostics.EventLogEntryType.Warning, "A custom query failed to run on the database. Check for valid SQL syntax.", args);
            }
            return resultSet;
        }

        /// <summary>
        /// Disposes the shared connection without checking its state. Disposing an ADO.NET
        /// connection also closes it if it is open.
        /// </summary>
        public void Dispose()
        {
            GC.SuppressFinalize(this);
            dbConnection.Dispose();
        }
    }
}
