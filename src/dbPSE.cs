/*
 * Maps the register's two tables and three stored procedures onto one LINQ to SQL context. The
 * context runs over a MySqlConnector connection that is opened and switched to MSSQL mode before
 * the base DataContext receives it, so every later query runs in that session. Tables are read
 * through the typed properties. The procedures go through raw CALL text with positional
 * placeholders.
 */
using System.Collections.Generic;
using System.Configuration;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using MySqlConnector;

namespace PSE
{
    /// <summary>
    /// LINQ to SQL context of the register on MariaDB (db/PSE.sql). The connection stays open in
    /// sql_mode MSSQL, so the T-SQL that LINQ to SQL writes runs there.
    /// </summary>
    public partial class dbPSEDataContext : DataContext
    {
        public dbPSEDataContext()
            : base(Open(ConfigurationManager.ConnectionStrings["PSE"].ConnectionString))
        {
        }

        /// <summary>
        /// Runs inside the constructor's base call, so it must be static. sql_mode is a session
        /// setting, so it is set here on the same connection the context is given.
        /// </summary>
        private static MySqlConnection Open(string connectionString)
        {
            MySqlConnection cn = new MySqlConnection(connectionString);
            cn.Open();
            using (MySqlCommand cmd = new MySqlCommand("SET sql_mode='MSSQL'", cn))
                cmd.ExecuteNonQuery();
            return cn;
        }

        public Table<tblGroup> tblGroups
        {
            get { return GetTable<tblGroup>(); }
        }

        public Table<tblPreSet> tblPreSets
        {
            get { return GetTable<tblPreSet>(); }
        }

        // The stored procedures are called with CALL: a [Function] mapping writes EXEC, which
        // MariaDB lacks.
        public IEnumerable<tblPDF_SelectResult> tblPDF_Select(int GroupID)
        {
            // ExecuteQuery sends {0} as a parameter and fills each result's properties from the
            // columns of the same name. GroupID -1 returns the files of every group, which is how
            // the main grid uses it.
            return ExecuteQuery<tblPDF_SelectResult>("CALL tblPDF_Select({0})", GroupID);
        }

        public int PDF_InsertRecord(string Name, string Address, string Info, int GroupID)
        {
            // Returns the affected-row count the server reports for the CALL.
            return ExecuteCommand("CALL PDF_InsertRecord({0}, {1}, {2}, {3})", Name, Address, Info, GroupID);
        }

        public int Preset_InsertRecord(string Name, string Info)
        {
            return ExecuteCommand("CALL Preset_InsertRecord({0}, {1})", Name, Info);
        }
    }

    [Table(Name = "tblGroup")]
    public class tblGroup
    {
        [Column(IsPrimaryKey = true)]
        public int? ID { get; set; }
        [Column]
        public string Name { get; set; }
    }

    [Table(Name = "tblPreSet")]
    public class tblPreSet
    {
        [Column(IsPrimaryKey = true)]
        public int? ID { get; set; }
        [Column]
        public string Name { get; set; }
        [Column]
        public string Info { get; set; }
    }

    /// <summary>
    /// Not table-mapped: it only receives procedure rows. Its property order is the grid's column
    /// order, so GroupID lands in cell 5, which the tests read.
    /// </summary>
    public class tblPDF_SelectResult
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string Info { get; set; }
        public string GroupName { get; set; }
        public int GroupID { get; set; }
    }
}
