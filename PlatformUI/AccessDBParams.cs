/*
 * Runs parameterised SQL against the Access database, opening a fresh AccessDBHelper connection on
 * every call. Command binds the values to the "?" marks by position, in array order, because OLE
 * DB matches them by order and not by name. Exec catches every failure and returns -1. Query lets
 * exceptions reach the caller, but it still closes the connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// AccessDBHelper's calls for new SQL, the values passed as "?" parameters in order.
    /// </summary>
    static class AccessDBParams
    {
        static OleDbCommand Command(AccessDBHelper db, string sql, object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, db.oledbConn);
            foreach (object v in values)
                cmd.Parameters.AddWithValue("?", v);
            return cmd;
        }

        /// <summary>
        /// Rows changed; -1 on any error, as AccessDBHelper.ExecCommand.
        /// </summary>
        public static int Exec(string sql, params object[] values)
        {
            AccessDBHelper db = new AccessDBHelper();
            try
            {
                db.oledbConn.Open();
                // An UPDATE that touches 3 rows returns 3. A failed open or a SQL error returns -1
                // instead, through the catch.
                return Command(db, sql, values).ExecuteNonQuery();
            }
            catch (Exception)
            {
                return -1;
            }
            finally
            {
                db.oledbConn.Close();
            }
        }

        public static List<T> Query<T>(string sql, Func<IDataReader, T> row, params object[] values)
        {
            AccessDBHelper db = new AccessDBHelper();
            List<T> result = new List<T>();
            // Open sits outside the try, so a failed open throws straight to the caller without
            // running the finally.
            db.oledbConn.Open();
            try
            {
                using (IDataReader dr = Command(db, sql, values).ExecuteReader())
                    while (dr.Read())
                        result.Add(row(dr));
            }
            finally
            {
                db.oledbConn.Close();
            }
            return result;
        }
    }
}
