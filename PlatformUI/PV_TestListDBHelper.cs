/*
 * Reads and inserts PV test runs and looks up an irradiance profile name, each by passing SQL with
 * positional placeholders to AccessDBParams and, for queries, a delegate that turns one reader row
 * into an object.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// PV test runs (TB_PVTest_List), each linked to its PV_TEST_Data\LinkTestFileName.cap.
    /// </summary>
    public static class PV_TestListDBHelper
    {
        public static List<PV_TestItem> GetPVTestListItem()
        {
            // Columns are read by position, so the select list order must match the ordinals
            // below; the float columns go through Convert.ToSingle so any numeric column type
            // converts, while GetInt32 needs the stored value to be a 32-bit integer.
            return AccessDBParams.Query("select Id,TestName,TestRegul,VMP,IMP,PMP,VOC,ISC,FillFctor,LinkTestFileName,TestFileLen,IRR_ID from TB_PVTest_List order by Id",
                dr => new PV_TestItem
                {
                    Id = dr.GetInt32(0), TestName = dr.GetString(1), TestRegul = dr.GetInt32(2),
                    VMP = Convert.ToSingle(dr[3]), IMP = Convert.ToSingle(dr[4]), PMP = Convert.ToSingle(dr[5]), VOC = Convert.ToSingle(dr[6]), ISC = Convert.ToSingle(dr[7]),
                    FillFctor = dr.GetInt32(8), LinkTestFileName = dr.GetString(9), TestFileLen = dr.GetInt32(10), IRR_ID = dr.GetInt32(11)
                });
        }

        public static bool InertPV_TestItem(PV_TestItem t)
        {
            // Values are passed in the same order as the column list; the result is true when at
            // least one row was affected.
            return AccessDBParams.Exec("insert into TB_PVTest_List(TestName,TestRegul,VMP,IMP,PMP,VOC,ISC,FillFctor,LinkTestFileName,TestFileLen,IRR_ID) values(?,?,?,?,?,?,?,?,?,?,?)",
                t.TestName, t.TestRegul, t.VMP, t.IMP, t.PMP, t.VOC, t.ISC, t.FillFctor, t.LinkTestFileName, t.TestFileLen, t.IRR_ID) > 0;
        }
    }

    /// <summary>
    /// Irradiance profiles (TB_IRR_List).
    /// </summary>
    public static class PV_IRR_DBHelper
    {
        // Null when no profile has this ID.
        public static IRR_List_Object GetAll_IRR_ByIRR_ID(int id)
        {
            // Only Irr_Name is filled, and if the ID matches several rows the first one read is
            // kept.
            return AccessDBParams.Query("select Irr_Name from TB_IRR_List where ID=?", dr => new IRR_List_Object { Irr_Name = dr.GetString(0) }, id).FirstOrDefault();
        }
    }

    public class IRR_List_Object
    {
        public string Irr_Name;
    }
}
