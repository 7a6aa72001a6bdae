namespace BelteTia.FrmModel
{
    /// <summary>
    /// One row of the report grid; the grid makes a column of each property, in this order, named as the property.
    /// </summary>
    public class ModeReport
    {
        public string 编号 { get; set; }
        public string 报告ID { get; set; }
        public string 患者ID { get; set; }
        public string 姓 { get; set; }
        public string 名 { get; set; }
        public string 创建日期 { get; set; }
        public string 路径 { get; set; }
    }
}
