using System.Windows.Forms;

namespace cs_net_lib
{
    /// <summary>Sets the form's position on screen.</summary>
    public class UIPosition
    {
        public UIPosition(Form form, bool centerScreen)
        {
            // This takes effect only if it is set before the form is first shown.
            form.StartPosition = centerScreen ? FormStartPosition.CenterScreen : FormStartPosition.WindowsDefaultLocation;
        }
    }
}
