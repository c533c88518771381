/*
 * Tests that run SQL built by the filter classes against a Firebird test database. One builds a
 * parameterised date range through FilterDate and FilterList and reads back the ids it selects
 * from a fixed derived table. The other builds an EwidStat condition tree that contains an empty
 * group and checks that the generated SQL still executes. Each opens its own ObvetorDBAccess on a
 * new TestDatabase and closes it in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using Obvetor.DBAccess.Implementation;
using Obvetor.ObraTix.Filters;
using Obvetor.ObraTix.Filters.EwidStat;
using Obvetor.Tests.Database;
using Xunit;

namespace Obvetor.Tests.Filters
{
    public class FilterDateTests
    {
        // Rows of a derived table: id, time and deleted flag.
        const string Select =
            "SELECT X.ID FROM (" +
            "SELECT 1 AS ID, CAST('2026-01-01 00:00:00' AS TIMESTAMP) AS EVENT_TIME, CAST('N' AS CHAR(1)) AS F_DELETED FROM RDB$DATABASE UNION ALL " +
            "SELECT 2, CAST('2026-01-10 12:00:00' AS TIMESTAMP), 'N' FROM RDB$DATABASE UNION ALL " +
            "SELECT 3, CAST('2026-01-15 12:00:00' AS TIMESTAMP), 'Y' FROM RDB$DATABASE UNION ALL " +
            "SELECT 4, CAST('2026-01-20 00:00:00' AS TIMESTAMP), NULL FROM RDB$DATABASE UNION ALL " +
            "SELECT 5, CAST('2026-02-01 00:00:00' AS TIMESTAMP), 'N' FROM RDB$DATABASE) X";

        [Fact]
        public void DateRange_SelectsTheRowsInsideItsBoundsThroughParameters()
        {
            // As 026's date filter block builds it: inclusive bounds, values as parameters.
            FilterDate<DateTime> filter = new FilterDate<DateTime>();
            // With CreateParameters set, the bounds go in as parameters; the check below that no
            // year text follows the base query shows they were not inlined.
            filter.CreateParameters = true;
            filter.Prefix = "X.";
            filter.SetKeyName("EVENT_TIME");
            // Both ends are inclusive, so a row exactly at the upper bound counts.
            filter.AddDate(new DateTime(2026, 1, 5), EnumFilterDate.GREATER_AND_EQUALS, new DateTime(2026, 1, 20), EnumFilterDate.LOWER_AND_EQUALS);
            FilterList list = new FilterList();
            list.Add(filter);

            // The ORDER BY passed last is what makes the id list comparable as an ordered
            // sequence.
            string sql = list.SQLQuery(Select, "1 = 1", EnumFilterLogic.AND, "ORDER BY X.ID");
            // There is one parameter for each bound.
            Assert.Equal(2, list.GetParametersList().Count);
            Assert.DoesNotContain("2026", sql.Substring(Select.Length));

            using (TestDatabase db = TestDatabase.Create())
            {
                FbConnectionStringBuilder cs = new FbConnectionStringBuilder();
                cs.Charset = "WIN1250";
                cs.UserID = TestDatabase.User;
                cs.Password = TestDatabase.Password;
                cs.Database = string.Format("{0}:{1}", TestDatabase.Host, db.Path);
                cs.Pooling = true;
                // Initialize is called before the first GetConnection, and Close in finally
                // releases the access even if reading throws.
                ObvetorDBAccess access = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, cs, true);
                access.Initialize();

                // Rows 1 and 5 lie before and after the bounds, so only rows 2, 3 and 4 are inside
                // the range. The expected list shows the deleted row dropped and the row with no
                // flag kept.
                List<int> ids = new List<int>();
                try
                {
                    using (IDbConnection cn = access.GetConnection())
                    {
                        IDbCommand cmd = access.GetCommand(cn, sql);
                        // Parameters are added only after the command exists for the final SQL,
                        // and the command is passed by ref.
                        list.AddParameters(access, ref cmd);
                        using (IDataReader rdr = access.GetReader(cmd))
                            while (rdr.Read())
                                ids.Add(Convert.ToInt32(rdr.GetValue(0)));
                    }
                }
                finally
                {
                    access.Close();
                }
                // 3 is deleted; 4 (no flag) lies on the upper bound.
                Assert.Equal(new[] { 2, 4 }, ids);
            }
        }

        [Fact]
        public void EwidStatFilter_WithAnEmptyGroupAdded_StillRunsAsItsOtherConditions()
        {
            // Reports without an ONZ row, and a group added with its operator but nothing in it yet.
            EwidStatFilterLogic root = new EwidStatFilterLogic();
            // The root condition is that the given parameter is null; its id is used as it stands.
            root.AddFilterElement(new EwidStatFilterElement { ParameterId = 32410100001, Condition = EwidStatFilterElement.EwidStatFilterCondition.IsNull });
            // The nested group has an operator but no elements. GetFilterSQL must still return
            // valid SQL, which executing the COUNT query proves.
            root.AddFilterLogic(new EwidStatFilterLogic { FilterOperator = EwidStatFilterElement.EwidStatFilterOperator.AND });

            using (TestDatabase db = TestDatabase.Create())
            {
                // The connection starts from the database's own builder, sets Database to host and
                // path, and clears DataSource so that only the Database value names the server.
                FbConnectionStringBuilder cs = db.Builder();
                cs.Database = string.Format("{0}:{1}", TestDatabase.Host, db.Path);
                cs.DataSource = null;
                ObvetorDBAccess access = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, cs, true);
                access.Initialize();
                try
                {
                    using (IDbConnection cn = access.GetConnection())
                    {
                        IDbCommand cmd = access.GetCommand(cn);
                        // GetFilterSQL receives the command as well as the access, so any
                        // parameters it creates can be added to the same command the condition
                        // runs in.
                        cmd.CommandText = "SELECT COUNT(*) FROM SWD_REP_MELDUNEK M WHERE " + root.GetFilterSQL(access, cmd);
                        using (IDataReader rdr = access.GetReader(cmd))
                        {
                            Assert.True(rdr.Read());
                            // The expected count on this database is 0; what matters is that the
                            // query runs and returns a row.
                            Assert.Equal(0, Convert.ToInt32(rdr.GetValue(0)));
                        }
                    }
                }
                finally
                {
                    access.Close();
                }
            }
        }
    }
}
