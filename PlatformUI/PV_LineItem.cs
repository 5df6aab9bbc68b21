namespace Zalterel.Power.ProductManagementPlatform.PlatformUI
{
    /// <summary>
    /// One PV curve of TB_PVLine_List (PV_Line_ListDBHelper).
    /// </summary>
    public class PV_LineItem
    {
        public int Id, TestRegul, FillFctor, PvLineLen;
        public string PV_Name;
        public float VMP, IMP, PMP, VOC, ISC;
    }
}
