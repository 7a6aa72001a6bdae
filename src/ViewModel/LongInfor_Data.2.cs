using System.Windows.Forms;

namespace BelteTia.ViewModel
{
    public partial class LongInfor_Data : UserControl
    {
        /// <summary>
        /// Static, so every instance of this control shares these modes.
        /// </summary>
        private static string showMode = "ST";
        private static string toMode = "Normal";

        /// <summary>
        /// Signature for callbacks fired when patient details need editing.
        /// </summary>
        public delegate void EditPatientInfoHandle();
    }
}
