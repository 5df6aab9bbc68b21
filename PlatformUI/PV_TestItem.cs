/*
 * Holds one test record as a plain set of settable properties, each backed by a private field,
 * with no validation, defaults or logic linking one value to another.
 */
namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    public class PV_TestItem
    {
        /// <summary>
        /// Id stays 0 until set, and nothing here checks that it is unique.
        /// </summary>
        private int _id;
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }

        /// <summary>
        /// TestName and LinkTestFileName stay null until assigned, so readers must handle null.
        /// </summary>
        private string _testName;
        public string TestName
        {
            set { _testName = value; }
            get { return _testName; }
        }

        private int _testRegul;
        public int TestRegul
        {
            set { _testRegul = value; }
            get { return _testRegul; }
        }

        /// <summary>
        /// VMP, IMP, PMP, VOC and ISC are stored independently; PMP is never computed here from VMP
        /// and IMP, so callers keep them consistent.
        /// </summary>
        private float _vMP;
        public float VMP
        {
            set { _vMP = value; }
            get { return _vMP; }
        }

        private float _iMP;
        public float IMP
        {
            set { _iMP = value; }
            get { return _iMP; }
        }

        private float _pMP;
        public float PMP
        {
            set { _pMP = value; }
            get { return _pMP; }
        }

        private float _vOC;
        public float VOC
        {
            set { _vOC = value; }
            get { return _vOC; }
        }

        private float _iSC;
        public float ISC
        {
            set { _iSC = value; }
            get { return _iSC; }
        }

        /// <summary>
        /// FillFctor holds whole numbers only, so any fractional value must be scaled or rounded by
        /// the caller.
        /// </summary>
        private int _fillFctor;
        public int FillFctor
        {
            set { _fillFctor = value; }
            get { return _fillFctor; }
        }

        private string _linkTestFileName;
        public string LinkTestFileName
        {
            set { _linkTestFileName = value; }
            get { return _linkTestFileName; }
        }

        /// <summary>
        /// TestFileLen is not tied here to the file named by LinkTestFileName.
        /// </summary>
        private int _testFileLen;
        public int TestFileLen
        {
            set { _testFileLen = value; }
            get { return _testFileLen; }
        }

        private int _IRR_ID;
        public int IRR_ID
        {
            set { _IRR_ID = value; }
            get { return _IRR_ID; }
        }

    }//classEnd
}//nameSpaceEnd
