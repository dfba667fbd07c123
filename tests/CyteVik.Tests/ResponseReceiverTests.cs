/*
 * Drives ResponseReceiver over loopback and checks the Database and logs. The tests cover storing
 * and then replacing one user's answer, carrying on past a malformed line, and getQueryResultSet
 * returning null for bad SQL.
 */
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.Linq;
using CyteVik.Backends;
using Xunit;

namespace CyteVik.Tests
{
    public class ResponseReceiverTests : ServerTest
    {
        [Fact]
        public void AnswerIsStoredThenUpdated()
        {
            Database db = new Database();
            // Baseline counts are read first because the database is shared by every test in the
            // collection, so only deltas are asserted.
            int accepted = db.CountAcceptedResponses();
            int declined = db.CountDeclinedResponses();
            string user = Client.Unique("answer");

            Client.SendResponse(Client.Answer(user, 1));
            Client.WaitFor(() => db.HasUserAccepted(user));
            Assert.Equal(accepted + 1, db.CountAcceptedResponses());
            // Besides the database row, the accepted answer must also produce a "Policy Accepted"
            // entry in Log.userLog for this user.
            Client.WaitFor(() => Log.userLog.ToArray().Any(e => e.username == user && e.clientEvent == "Policy Accepted"));

            Client.SendResponse(Client.Answer(user, 0));
            Client.WaitFor(() => db.CountDeclinedResponses() == declined + 1);
            Assert.False(db.HasUserAccepted(user));
            // The accepted count falling back to its baseline, together with a single row for the
            // user below, shows the second answer replaced the first rather than adding a row.
            Assert.Equal(accepted, db.CountAcceptedResponses());
            using (SqlCeResultSet rows = db.getQueryResultSet("SELECT COUNT (Username) AS Result FROM Users WHERE Username = '" + user + "'"))
            {
                rows.ReadFirst();
                Assert.Equal(1, rows.GetInt32(rows.GetOrdinal("Result")));
            }
        }

        [Fact]
        public void MalformedAnswerIsDroppedAndNextIsServed()
        {
            string user = Client.Unique("after");
            Client.SendResponse("malformed");
            // The valid answer sent after the bad line being stored shows the receiver kept
            // serving after dropping the malformed one.
            Client.SendResponse(Client.Answer(user, 1));
            Client.WaitFor(() => new Database().HasUserAccepted(user));
            Assert.True(Client.Logged(EventLogEntryType.Warning, "A client response was malformed and dropped"));
        }

        [Fact]
        public void InvalidQueryIsLoggedAndGivesNoRows()
        {
            // "SELEC" makes the statement invalid; the unique part ensures the warning found in
            // the event log comes from this run.
            string query = "SELEC " + Client.Unique("nothing") + " FROM Users";
            Assert.Null(new Database().getQueryResultSet(query));
            Assert.True(Client.Logged(EventLogEntryType.Warning, query));
        }
    }
}
