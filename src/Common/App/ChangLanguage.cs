/*
 * Re-localizes an open form: it loads the form type's designer resources in the requested culture
 * and applies them first to the form, then depth-first to every named control under it. The
 * resources are applied over the controls already there, so no control is rebuilt.
 */
namespace ZENTANIX
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    public static class ChangLanguage
    {
        /// <summary>Re-applies the form's resources of that culture to the form and all its controls.</summary>
        public static void SetLang(string culture, Form form, Type formType)
        {
            // The resources are looked up by the form's type, so formType must be the class whose
            // designer resources describe this form.
            ComponentResourceManager resources = new ComponentResourceManager(formType);
            CultureInfo ci = new CultureInfo(culture);
            // "$this" is the key the designer uses for the form itself.
            resources.ApplyResources(form, "$this", ci);
            Apply(resources, form.Controls, ci);
        }

        private static void Apply(ComponentResourceManager resources, Control.ControlCollection controls, CultureInfo ci)
        {
            foreach (Control c in controls)
            {
                // A control without a name has no resource key, so it is skipped together with all
                // its children.
                if (string.IsNullOrEmpty(c.Name)) continue;
                resources.ApplyResources(c, c.Name, ci);
                Apply(resources, c.Controls, ci);
            }
        }
    }
}
