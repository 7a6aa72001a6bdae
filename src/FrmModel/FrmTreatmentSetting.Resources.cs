/*
 * Gives the form one static resource manager and one static flag, both shared by every instance.
 */
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Resources;

namespace BelteTia.FrmModel
{
    public partial class FrmTreatmentSetting : Form
    {
        /// <summary>
        /// Looks up resources by this base name in the assembly holding this code, so the base name
        /// must match the embedded resource name.
        /// </summary>
        public static ResourceManager resourceManager = new ResourceManager("BelteTia.FrmModel.FrmTreatmentSetting", Assembly.GetExecutingAssembly());

        /// <summary>
        /// Being static, its value lasts for the whole process rather than resetting each time the
        /// form opens.
        /// </summary>
        static bool auto_s_mask = false;
    }
}
