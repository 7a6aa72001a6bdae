/*
 * Re-applies the localized resources of a form's type to an open form. A single
 * ComponentResourceManager built for formType first sets the form's own properties under the
 * "$this" key. It then walks the control tree depth first, applying each control's resources by
 * its Name.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace BelteTia.Common
{
    public static class LanguageHelper
    {
        /// <summary>
        /// Applies the resources of formType for the culture to the form and all its controls.
        /// </summary>
        public static void SetLanguage(CultureInfo culture, Form form, Type formType)
        {
            var resources = new ComponentResourceManager(formType);
            resources.ApplyResources(form, "$this", culture);
            ApplyToControls(resources, form.Controls, culture);
        }

        private static void ApplyToControls(ComponentResourceManager resources, Control.ControlCollection controls, CultureInfo culture)
        {
            foreach (Control control in controls)
            {
                resources.ApplyResources(control, control.Name, culture);
                // The recursion reaches controls nested in containers, and all of them are read
                // from the same resources of formType.
                ApplyToControls(resources, control.Controls, culture);
            }
        }
    }
}
