/*
 * Reads and writes test projects and their steps through AccessDBParams, using positional ?
 * parameters that are bound in the order they are passed. ReadProject maps project rows to
 * TestProjectNameEntry, and a lambda maps step rows to TestListEntry. The write methods return
 * true when at least one row changed, so an update or delete that matches nothing returns false.
 */
using System.Collections.Generic;
using System.Data;

namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// Wave projects (TB_TestProjectName) and their steps (TB_TestList) in db\WaveDB.mdb. Names are
    /// exact keys; steps come back in the order they were inserted.
    /// </summary>
    public static class TestProjectDBHelper
    {
        /// <summary>
        /// ReadProject reads by position, so these columns must stay in the order ProjectId,
        /// TestName, LoopTimes to match indexes 0 to 2.
        /// </summary>
        const string ProjectSql = "select ProjectId,TestName,LoopTimes from TB_TestProjectName";

        static TestProjectNameEntry ReadProject(IDataReader dr)
        {
            return new TestProjectNameEntry { ProjectId = dr.GetInt32(0), TestName = dr.GetString(1), LoopTimes = dr.GetInt32(2) };
        }

        // Newest first, as the forms put a new name at the top of their list.
        public static List<TestProjectNameEntry> GeTestProjectName()
        {
            return AccessDBParams.Query(ProjectSql + " order by ProjectId desc", ReadProject);
        }

        public static List<TestProjectNameEntry> GeTestProjectNameByName(string name)
        {
            // Ascending order means that when names are duplicated, the oldest project comes
            // first.
            return AccessDBParams.Query(ProjectSql + " where TestName=? order by ProjectId", ReadProject, name);
        }

        // 0 when no project has this name.
        public static int GetProjectIdByProjectName(string name)
        {
            List<TestProjectNameEntry> list = GeTestProjectNameByName(name);
            // With duplicate names, the lowest ProjectId is returned.
            return list.Count > 0 ? list[0].ProjectId : 0;
        }

        public static bool UpdateProjectNameByProjectId(int pid, string name)
        {
            return AccessDBParams.Exec("update TB_TestProjectName set TestName=? where ProjectId=?", name, pid) > 0;
        }

        public static bool InertTestProjectName(string name)
        {
            // Only TestName is supplied, and the new ProjectId is not returned; look it up by name
            // with GetProjectIdByProjectName.
            return AccessDBParams.Exec("insert into TB_TestProjectName(TestName) values(?)", name) > 0;
        }

        public static bool DeleteTestProjectNameByProjectId(int pid)
        {
            // This touches only TB_TestProjectName; the project's steps in TB_TestList are removed
            // by DeleteTestListByProjectId.
            return AccessDBParams.Exec("delete from TB_TestProjectName where ProjectId=?", pid) > 0;
        }

        public static bool DeleteTestListByProjectId(int pid)
        {
            // Returns false for a project that has no steps, even though nothing failed.
            return AccessDBParams.Exec("delete from TB_TestList where ProjectId=?", pid) > 0;
        }

        public static bool UpdateLoopStepCountByProjectId(int pid, int loopTimes, int stepCount)
        {
            // Arguments follow the placeholders: loopTimes, then stepCount, then pid.
            return AccessDBParams.Exec("update TB_TestProjectName set LoopTimes=?,StepCount=? where ProjectId=?", loopTimes, stepCount, pid) > 0;
        }

        public static bool InertTestList(int pid, string stepName, string stepAttrib, int itemTag)
        {
            // ItemTag codes are listed on TestListEntry.
            return AccessDBParams.Exec("insert into TB_TestList(ProjectId,StepName,StepAttrib,ItemTag) values(?,?,?,?)", pid, stepName, stepAttrib, itemTag) > 0;
        }

        public static List<TestListEntry> GeTestListByProjectId(int pid)
        {
            return AccessDBParams.Query("select StepName,StepAttrib,ItemTag from TB_TestList where ProjectId=? order by Id",
                dr => new TestListEntry { StepName = dr.GetString(0), StepAttrib = dr.GetString(1), ItemTag = dr.GetInt32(2) }, pid);
        }
    }

    public class TestProjectNameEntry
    {
        public int ProjectId;
        public string TestName;
        public int LoopTimes;
        /// <summary>
        /// ReadProject does not set this, so it stays null until the caller fills it, for example
        /// from GeTestListByProjectId.
        /// </summary>
        public List<TestListEntry> StepList;
    }

    /// <summary>
    /// One step; ItemTag 1 V, 2 I, 3 V slope, 4 I slope, 5 jump, 6 delay, 7 V DAC, 8 I DAC.
    /// </summary>
    public class TestListEntry
    {
        public string StepName;
        public string StepAttrib;
        public int ItemTag;
    }
}
