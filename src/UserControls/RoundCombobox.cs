/*
 * Subclasses ComboBox without adding any behaviour; the constructor is empty.
 */
namespace BelteTia.UserControls
{
    public class RoundCombobox : System.Windows.Forms.ComboBox
    {
        public RoundCombobox ()
        {

        }
    }
}
