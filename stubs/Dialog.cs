// Stand-in for the host CAD program's dialog framework (Tekla.Structures.Dialog, .Dialog.UIControls):
// only the members that the dialog calls. Nothing is saved or loaded by it. See README.md.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Tekla.Structures.Dialog
{
    public class ApplicationFormBase : Form
    {
        protected StructuresExtender structuresExtender = new StructuresExtender();

        public void InitializeForm()
        {
        }
    }

    /// <summary>Keeps, per control, the attribute binding that the form's designer code gives it.</summary>
    public class StructuresExtender
    {
        private readonly Dictionary<Control, string> attributeNames = new Dictionary<Control, string>();
        private readonly Dictionary<Control, string> attributeTypeNames = new Dictionary<Control, string>();
        private readonly Dictionary<Control, string> bindPropertyNames = new Dictionary<Control, string>();

        public void SetAttributeName(Control control, string value)
        {
            attributeNames[control] = value;
        }

        public void SetAttributeTypeName(Control control, string value)
        {
            attributeTypeNames[control] = value;
        }

        public void SetBindPropertyName(Control control, string value)
        {
            bindPropertyNames[control] = value;
        }
    }
}

namespace Tekla.Structures.Dialog.UIControls
{
    public class SaveLoad : UserControl
    {
        public enum HelpFileTypeEnum
        {
            General
        }

        public HelpFileTypeEnum HelpFileType { get; set; }

        public string HelpKeyword { get; set; }

        public string HelpUrl { get; set; }

        public string SaveAsText { get; set; }

        public string UserDefinedHelpFilePath { get; set; }
    }

    public static class EnvironmentFiles
    {
        /// <summary>The model folder and its attributes subfolder.</summary>
        public static List<string> GetStandardPropertyFileDirectories()
        {
            string modelPath = new Model.Model().GetInfo().ModelPath;
            return new List<string> { modelPath, Path.Combine(modelPath, "attributes") };
        }

        /// <summary>The names without extension of the files that match in the folders that exist, each once, sorted.</summary>
        public static List<string> GetMultiDirectoryFileList(List<string> folders, string pattern)
        {
            return folders.Where(Directory.Exists)
                .SelectMany(folder => Directory.GetFiles(folder, pattern))
                .Select(Path.GetFileNameWithoutExtension)
                .Distinct()
                .OrderBy(name => name, StringComparer.Ordinal)
                .ToList();
        }
    }
}
