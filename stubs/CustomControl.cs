// Stand-in for the host's library LA_02_07_CustomControl: one plain house style for forms.
using System.Drawing;
using System.Windows.Forms;

namespace LA_02_07_CustomControl
{
    public static class UIStyle
    {
        public static void UIStyle_Setting(Form form)
        {
            form.Font = new Font(FontFamily.GenericSansSerif, 9F);
            form.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
