/*
 * Maps a work-mode string to the drawer that lays out that mode's therapy settings, by exact,
 * case-sensitive match against eight names. A new drawer is created on every call, and any other
 * value, including null, gets the conflict-mode drawer.
 */
namespace BelteTia.PDFData
{
    /// <summary>
    /// 治疗模式绘制器工厂
    /// </summary>
    public static class TherapyModeDrawerFactory
    {
        public static ITherapyModeDrawer CreateDrawer(string workModel)
        {
            switch (workModel)
            {
                case "CPAP":
                    return new CPAPDrawer();
                case "APAP":
                    return new APAPDrawer();
                case "BPAP-S":
                    return new BPAPDrawer();
                case "AutoBPAP-S":
                    return new AutoBPAPDrawer();
                case "BPAP-T":
                    return new BPAPTDrawer();
                case "BPAP-ST":
                    return new BPAPSTDrawer();
                case "ASV":
                    return new ASVDrawer();
                case "AutoASV":
                    return new AutoASVDrawer();
                default:
                    // 返回冲突模式绘制器
                    return new ConflictModeDrawer();
            }
        }
    }
}
