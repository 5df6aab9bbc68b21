/*
 * Inserts, updates, deletes and reads rows of the Access table TB_PVLine_List through
 * AccessPVDBHelper, building each SQL statement as text with string.Format. Each call creates its
 * own helper. Write methods report success as a bool from the affected-row count. Read methods
 * copy columns by position into PV_LineItem objects. Any exception is caught and turned into false
 * or null, so callers see no error details.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using AccessPVDBHelper = Zalterel.Power.ProductManagementPlatform.PlatformUI.AccessDBHelper;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{ 
    public class PV_Line_ListDBHelper
    {
        /// <summary>
        /// 插入一条记录
        /// </summary>
        public static bool InertPV_Line(string PV_Name, int TestRegul, double VMP, double IMP, double PMP, double VOC, double ISC, int FillFctor, int PvLineLen)
        {
            try
            {
                // Numbers are placed into the SQL unquoted. Only the name is quoted as a text
                // literal, after EscapeText doubles its single quotes.
                string sql = string.Format("insert into TB_PVLine_List(PV_Name,TestRegul,VMP,IMP,PMP,VOC,ISC,FillFctor,PvLineLen ) values('{0}',{1},{2},{3},{4},{5},{6},{7},{8})", EscapeText(PV_Name), TestRegul, VMP, IMP, PMP, VOC, ISC, FillFctor, PvLineLen);

                AccessPVDBHelper access_Helper = new AccessPVDBHelper();

                // Success means at least one row was written. A failed insert and a thrown
                // exception both yield false.
                if (access_Helper.ExecCommand(sql) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 更新一条记录
        /// </summary>
        public static bool UpdatePV_LineById(int pId,string PV_Name, int TestRegul, double VMP, double IMP, double PMP, double VOC, double ISC, int FillFctor, int PvLineLen)
        {
            try
            {
                // The row is chosen by pId. If no row has that id, ExecCommand affects zero rows
                // and the method returns false, the same as on an error.
                string sql = string.Format("update   TB_PVLine_List  set PV_Name='{0}', TestRegul={1}, VMP={2},IMP={3},PMP={4},VOC={5},ISC={6},FillFctor={7},PvLineLen={8} where id={9}", EscapeText(PV_Name), TestRegul, VMP, IMP, PMP, VOC, ISC, FillFctor, PvLineLen, pId);

                AccessPVDBHelper access_Helper = new AccessPVDBHelper();

                if (access_Helper.ExecCommand(sql) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

       /// <summary>
        /// 删除一条记录
        /// </summary>
        public static bool Delete_PVLine_ById(int id)
        {
            try
            {
                // The asterisk in "delete * from" is accepted by Access SQL.
                string sql = string.Format("delete * from TB_PVLine_List  where Id={0}", id);

                AccessPVDBHelper access_Helper = new AccessPVDBHelper();

                if (access_Helper.ExecCommand(sql) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
       

        /// <summary>
        /// 根据ID查询一条结果
        /// </summary>
        public static PV_LineItem GetPVLine_ById(int id)
        {
            IDataReader dr = null;
            try
            {
                string sql = string.Format("select * from TB_PVLine_List  where id={0}", id);
                
                // The item is created before the query runs. If no row matches the id, the caller
                // gets this default-valued item rather than null. Null means an exception
                // occurred.
                PV_LineItem result = new PV_LineItem();

                AccessPVDBHelper access_Helper = new AccessPVDBHelper();

                dr = access_Helper.ExecReader(sql);

                // Columns are read by position, so this relies on select * returning Id first and
                // then the nine inserted fields in table order.
                if (dr.Read())
                {
                    //Id,PV_Name,TestRegul,VMP,IMP,PMP,VOC,ISC
                    result.Id = dr.GetInt32(0);
                    result.PV_Name = dr.GetString(1);
                    result.TestRegul = dr.GetInt32(2);
                    // Each measurement column is read as text and parsed as float. This works
                    // whatever numeric type the column holds, but it narrows the values that were
                    // written as doubles.
                    result.VMP = float.Parse(dr[3].ToString());
                    result.IMP = float.Parse(dr[4].ToString());
                    result.PMP = float.Parse(dr[5].ToString());
                    result.VOC = float.Parse(dr[6].ToString());
                    result.ISC = float.Parse(dr[7].ToString());
                    result.FillFctor = dr.GetInt32(8);
                    result.PvLineLen = dr.GetInt32(9);
                }
                dr.Close();
                // The reader is closed before the helper's connection, because the reader uses
                // that connection.
                access_Helper.oledbConn.Close();
                return result;
            }
            catch
            {
                if (dr != null)
                {
                    dr.Close();
                }
                // On failure only the reader is closed here, and null signals the error to the
                // caller.
                return null;
            }
        }

        /// <summary>
        /// 获取所有组件线
        /// </summary>
        public static List<PV_LineItem> GetPVLine_List()
        {
            IDataReader dr = null;
            try
            {
                // Ordering by id ascending returns rows in that order. An empty table yields an
                // empty list, not null.
                string sql = string.Format("select * from TB_PVLine_List order by id asc");


                List<PV_LineItem> result = new List<PV_LineItem>();

                AccessPVDBHelper access_Helper = new AccessPVDBHelper();

                dr = access_Helper.ExecReader(sql);

                // Each row becomes a new PV_LineItem, mapped by the same column positions as
                // GetPVLine_ById.
                while (dr.Read())
                {
                    PV_LineItem item = new PV_LineItem();
                    //Id,PV_Name,TestRegul,VMP,IMP,PMP,VOC,ISC
                    item.Id = dr.GetInt32(0);
                    item.PV_Name = dr.GetString(1);
                    item.TestRegul = dr.GetInt32(2);
                    item.VMP = float.Parse(dr[3].ToString());
                    item.IMP = float.Parse(dr[4].ToString());
                    item.PMP = float.Parse(dr[5].ToString());
                    item.VOC = float.Parse(dr[6].ToString());
                    item.ISC = float.Parse(dr[7].ToString());
                    item.FillFctor = dr.GetInt32(8);
                    item.PvLineLen = dr.GetInt32(9);

                    result.Add(item);
                }

                dr.Close();

                access_Helper.oledbConn.Close();

                return result;
            }
            catch
            {
                if (dr != null)
                {
                    dr.Close();
                }
                // Null here means an error occurred. Because rows are added one at a time, items
                // read before the failure are discarded.
                return null;
            }
        }

        private static string EscapeText(string value)
        {
            // Null becomes an empty string. Each single quote is doubled, so it's becomes it''s,
            // which SQL reads back as one quote inside the literal.
            return (value ?? string.Empty).Replace("'", "''");
        }
    }
}
