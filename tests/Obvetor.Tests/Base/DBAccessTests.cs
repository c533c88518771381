/*
 * Checks how ObvetorDBAccess builds commands and parameters per provider, using Oracle and
 * Firebird connection objects that are only constructed. Assertions look at command text, stored
 * parameter values, values read back and DateTime kinds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using Obvetor.DBAccess.Implementation;
using Oracle.DataAccess.Client;
using Xunit;

namespace Obvetor.Tests.Base
{
    // Only what runs without a server: commands are built on connections that are never opened.
    public class DBAccessTests
    {
        /// <summary>
        /// The '@' inside the string literal checks that only parameter markers are rewritten.
        /// </summary>
        const string Sql = "UPDATE T SET A = @a, B = 'x@y' WHERE ID = @id";
        static readonly List<string> Returning = new List<string> { "ID", "REC_VER_NO" };

        [Fact]
        public void IOUCommand_RewritesParametersAndReturningPerProvider()
        {
            ObvetorDBAccess oracle = new ObvetorDBAccess(ObvetorDBProviderKind.Oracle, "Data Source=db");
            IDbCommand cmd = oracle.GetIOUCommand(new OracleConnection("Data Source=db"), Sql, Returning);
            // For Oracle, @name becomes :name while the literal keeps its '@'. The RETURNING
            // clause gets an INTO with one bind per column, and BindByName is switched on so binds
            // match by name.
            Assert.Equal("UPDATE T SET A = :a, B = 'x@y' WHERE ID = :id returning ID, REC_VER_NO into :ID, :REC_VER_NO", cmd.CommandText);
            Assert.True(((OracleCommand)cmd).BindByName);

            ObvetorDBAccess firebird = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, "DataSource=localhost;Database=/tmp/none.fdb");
            cmd = firebird.GetIOUCommand(new FbConnection("DataSource=localhost;Database=/tmp/none.fdb"), Sql, Returning);
            // For Firebird, the markers are kept and the RETURNING list is appended without INTO.
            // A null list leaves the text unchanged.
            Assert.Equal(Sql + " returning ID, REC_VER_NO", cmd.CommandText);
            Assert.Equal(Sql, firebird.GetIOUCommand(new FbConnection(), Sql, null).CommandText);
        }

        [Fact]
        public void Parameters_StoreFlagsAsYNAndReadEmptyAsNull()
        {
            ObvetorDBAccess db = new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, "DataSource=localhost");
            IDbCommand cmd = new FbConnection().CreateCommand();
            db.AddParameter("yes", true, cmd);
            db.AddParameter("unknown", (bool?)null, cmd);
            db.AddParameter("text", "", DbType.String, cmd);
            db.AddParameter("number", 3.0d, DbType.Double, cmd);

            // A true flag is stored as "Y", and a null bool? as DBNull.
            Assert.Equal("Y", ((IDataParameter)cmd.Parameters["yes"]).Value);
            Assert.Equal(DBNull.Value, ((IDataParameter)cmd.Parameters["unknown"]).Value);
            // An empty string is read back as null.
            Assert.Null(db.ReadParameter("text", cmd));
            Assert.Null(db.ReadParameter<bool?>("unknown", cmd));
            // ReadParameter<int> converts the stored double 3.0 to 3.
            Assert.Equal(3, db.ReadParameter<int>("number", cmd));
        }

        [Fact]
        public void Dates_AreSentAsUtcOnlyWithLocalOffsetAndNotToFirebird25()
        {
            DateTime local = new DateTime(2026, 7, 1, 12, 0, 0, DateTimeKind.Local);
            IDbCommand cmd = new FbConnection().CreateCommand();
            // Three access objects that differ by provider kind and third constructor argument
            // each add a differently named parameter to one command.
            new ObvetorDBAccess(ObvetorDBProviderKind.Firebird, "", true).AddParameter("fb", local, DbType.DateTime, cmd);
            new ObvetorDBAccess(ObvetorDBProviderKind.Firebird25, "", true).AddParameter("fb25", local, DbType.DateTime, cmd);
            new ObvetorDBAccess(ObvetorDBProviderKind.Firebird, "", false).AddParameter("plain", local, DbType.DateTime, cmd);

            DateTime fb = (DateTime)((IDataParameter)cmd.Parameters["fb"]).Value;
            DateTime fb25 = (DateTime)((IDataParameter)cmd.Parameters["fb25"]).Value;
            DateTime plain = (DateTime)((IDataParameter)cmd.Parameters["plain"]).Value;
            // Only Firebird with the third argument true sends the value converted to UTC.
            // Firebird25 with true and Firebird with false both pass the local value unchanged.
            Assert.Equal(DateTimeKind.Utc, fb.Kind);
            Assert.Equal(local.ToUniversalTime(), fb);
            Assert.Equal(DateTimeKind.Local, fb25.Kind);
            Assert.Equal(local, fb25);
            Assert.Equal(DateTimeKind.Local, plain.Kind);
            Assert.Equal(local, plain);
        }
    }
}
