 #region

using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using BelteTia.Classes;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Resources;
using BelteTia.Classes.SystemModel;
using Capital = BelteTia.Classes.SystemModel.Capital;

using BelteTia.LogModel;

#endregion




namespace BelteTia.FrmModel
{
    public partial class FrmTreatmentSetting : Form
    {
        public static ResourceManager resourceManager = new ResourceManager("BelteTia.FrmModel.FrmTreatmentSetting", Assembly.GetExecutingAssembly());

        static bool auto_s_mask = false;
    }
}
