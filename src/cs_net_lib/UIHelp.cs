using System;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures.Dialog.UIControls;

namespace cs_net_lib
{
    /// <summary>Points the form's F1 help and the save/load strip's help at the help file in the program's folder.</summary>
    public class UIHelp
    {
        public UIHelp(Form form, HelpProvider helpProvider, SaveLoad saveLoad, string helpFile)
        {
            string helpPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, helpFile);
            helpProvider.HelpNamespace = helpPath;
            helpProvider.SetShowHelp(form, true);
            saveLoad.UserDefinedHelpFilePath = helpPath;
        }
    }
}
