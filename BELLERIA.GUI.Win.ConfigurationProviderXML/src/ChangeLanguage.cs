using System.Globalization;
using System.Windows.Forms;

namespace BELLERIA.GUI.Win.ConfigurationProviderXML
{
    /// <summary>
    /// Re-translates a form or control into a culture, e.g. the login provider's parent form when
    /// the input language of the login dialog changes. Only controls that implement
    /// IControlLocalizable are translated.
    /// </summary>
    public class ChangeLanguage
    {
        private static readonly ChangeLanguage instance_ = new ChangeLanguage();

        public static ChangeLanguage Instance
        {
            get { return instance_; }
        }

        private ChangeLanguage()
        {
        }

        public void localizeControl(Control control, CultureInfo culture)
        {
            IControlLocalizable localizable = control as IControlLocalizable;
            if (localizable != null && culture != null)
            {
                localizable.Localize(new LocalizeParameters(culture, true, true, false));
            }
        }
    }
}
