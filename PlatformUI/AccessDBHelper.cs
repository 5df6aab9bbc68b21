/*
 * Runs SQL text against an Access database in the db folder of the current working directory,
 * through one OleDbConnection held by each instance. ExecReader opens the connection only if it is
 * not already open and leaves it open for the returned reader. ExecCommand and ExecuteDataSet open
 * it unconditionally and close it afterwards, so calling either while a reader still holds the
 * connection open makes Open throw.
 */
using System.Data.OleDb;
using System.Data;
using System;
using System.Windows.Forms;
using System.Management;
namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    public class AccessDBHelper
    {
        /// <summary>
        /// The path comes from the working directory at the moment the type is first used, not at
        /// each call.
        /// </summary>
        private static string _connString = 
            string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + System.Environment.CurrentDirectory
                        + "\\db\\WaveDB.mdb", new object[] { });
        public OleDbConnection oledbConn = new OleDbConnection(_connString);
        public IDataReader ExecReader(string sql)
        {
            OleDbCommand sqlComm = new OleDbCommand(sql, oledbConn);
            if (oledbConn.State != ConnectionState.Open)
	        {
                oledbConn.Open();
	        } 
          
            // Closing the reader does not close the connection; that is left to the caller.
            return sqlComm.ExecuteReader();
  
        }
        /// <summary>
        /// 执行SQL语句，返回影响的记录
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>影响的记录数</returns>
        public  int ExecCommand(string sql)
        {
            int rows = 0;
            try
            {
                OleDbCommand cmd = new OleDbCommand(sql, oledbConn);
                oledbConn.Open();
                try
                {
                    rows = cmd.ExecuteNonQuery();
                }
                finally
                {
                    oledbConn.Close();
                }
            }
            catch (Exception)
            {
                // Any failure, including Open, returns -1, which callers can tell apart from zero
                // affected rows.
                return -1; 
            }
              
            return rows;
        }

        public DataSet ExecuteDataSet(string sql)
        {
            DataSet ds = new DataSet();


            OleDbCommand sqlComm = new OleDbCommand(sql, oledbConn);
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter(sqlComm);
            oledbConn.Open();

            try
            {
                // Fill adds one DataTable to the DataSet for each result set.
                dataAdapter.Fill(ds);
            }
            finally
            {
                oledbConn.Close();
            }

            return ds;
 

        }

   
    }
}
