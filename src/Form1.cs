/*
 * Shows a dialog that exports model parts through a plugin component after moving the model work
 * plane by an offset and a rotation. The constructor checks the model connection and exits the
 * process if there is none; otherwise it listens for the application exit event so the dialog
 * closes itself. Form1_Load fills the property-file list and sets starting offsets. The export
 * button takes offsets from project properties or from three text boxes, builds a rotated
 * transformation plane, collects parts from the selection or the whole model, and inserts a
 * component set up from the chosen attribute file. The user's work plane is saved first and set
 * back at the end, on invalid offsets and on exceptions.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;

namespace CS_IFC_RD_Model_export
{
    /// <summary>
    /// Derives from the platform's ApplicationFormBase, which supplies the structuresExtender used
    /// in InitializeComponent.
    /// </summary>
    public class Form1 : Tekla.Structures.Dialog.ApplicationFormBase
    {
        public delegate void CloseDialog();
        /// <summary>
        /// Offsets shared between Form1_Load and each export; the export negates them to form the
        /// origin of the export plane.
        /// </summary>
        private int offsetX = 0;
        private int offsetY = 0;
        private int offsetZ = 0;
        /// <summary>
        /// Validity flags for the three offsets; all three must be true before the rotated plane is
        /// set and the component inserted.
        /// </summary>
        private bool correctOffset = false;
        private bool correctOffsetY = false;
        private bool correctOffsetZ = false;
        /// <summary>
        /// Assigned only when the model is connected; the exit event handler calls it.
        /// </summary>
        public CloseDialog CloseDialogDelegate { get; set; }
        public Tekla.Structures.Model.Events TSEvents { get; protected set; }
        /// <summary>
        /// Set in Form1_Load and replaced by GetExportPath at each export.
        /// </summary>
        string exportPath;
        private Tekla.Structures.Model.Model Model { get; set; }
        /// <summary>
        /// Created in the constructor; export messages and prompts take their text from it by key.
        /// </summary>
        cs_net_lib.CSLocalization LocalizationFW;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageExport;
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad1;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Label labelExportPath;
        private System.Windows.Forms.TextBox textBoxExportPath;
        private System.Windows.Forms.Label labelPropertyFile;
        private System.Windows.Forms.ComboBox comboBoxPropertyFile;
        private System.Windows.Forms.Label labelOffsetY;
        private System.Windows.Forms.Label labelOffsetX;
        private System.Windows.Forms.TextBox textBoxOffsetY;
        private System.Windows.Forms.TextBox textBoxOffsetX;
        private System.Windows.Forms.CheckBox checkBoxOffsetPP;
        private System.Windows.Forms.Label labelExportType;
        private System.Windows.Forms.ComboBox comboBoxExType;
        private System.Windows.Forms.Label labelRotation;
        private System.Windows.Forms.TextBox textBoxRot;
        private System.Windows.Forms.Label labelOffsetZ;
        private System.Windows.Forms.TextBox textBoxOffsetZ;
        private System.Windows.Forms.TabPage tabPageAbout;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label labelProduct;

        /// <summary>
        /// Controls must exist before localization, screen positioning and help are attached, so
        /// InitializeComponent runs first.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            InitializeForm();

            Model = new Tekla.Structures.Model.Model();

            // Without a connection a message is shown and the process ends with code -1, so the
            // setup after this block runs only when connected.
            if (Model.GetConnectionStatus())
            {
                CloseDialogDelegate = new CloseDialog(CloseMyDialog);
                TSEvents = new Tekla.Structures.Model.Events();
                TSEvents.TeklaStructuresExit += new Tekla.Structures.Model.Events.TeklaStructuresExitDelegate(TSEvents_TeklaStructuresExit);
                TSEvents.Register();
            }
            else
            {
                MessageBox.Show(StringResolver.LookupString(14175), StringResolver.LookupString(14244), MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Environment.Exit(-1);
            }
            LocalizationFW = new cs_net_lib.CSLocalization(StringResolver.LookupString(14219));
            LocalizationFW.Localize(this);
            // Set Position on Screen
            new cs_net_lib.UIPosition(this, true);
            new cs_net_lib.UIHelp(this, helpProvider1, saveLoad1, StringResolver.LookupString(14312));

            lblVersion.Text = cs_net_lib.Constants.GetProtectedVersion();
        }

        public void CloseMyDialog()
        {
            // Invoke runs Close on the thread that owns the form, so this works when called from
            // the exit event's thread.
            this.Invoke(new MethodInvoker(this.Close));
        }

        private void TSEvents_TeklaStructuresExit()
        {
            CloseDialogDelegate.Invoke();
        }

        /// <summary>
        /// Returns the folder for the export. Absolute paths are kept as they are, and relative
        /// ones are placed under the model folder.
        /// </summary>
        public string GetExportPath()
        {
            string exportPathUser = textBoxExportPath.Text;
            // A path without an extension counts as a folder; the trailing separator stops
            // GetDirectoryName from dropping its last segment, so "out\ifc" becomes "out\ifc\" and
            // yields "out\ifc", not "out".
            if (string.IsNullOrEmpty(Path.GetExtension(exportPathUser)))
            {
                if (exportPathUser.EndsWith(Path.DirectorySeparatorChar.ToString()) == false)
                {
                    exportPathUser += Path.DirectorySeparatorChar;
                }
            }
            // GetDirectoryName returns null for a root such as "\" (empty text becomes "\"), which
            // becomes an empty folder and so yields the model path itself.
            string exportFolder = Path.GetDirectoryName(exportPathUser) == null ? String.Empty : Path.GetDirectoryName(exportPathUser);
            // Any colon, as in a drive letter, makes the path count as absolute; "C:\out\a.ifc"
            // returns "C:\out".
            if (exportPathUser.Contains(":"))
            {
                return exportFolder;
            }

            // Leading separators are trimmed so Path.Combine does not treat the folder as rooted
            // and discard the model path; "\sub\a.ifc" gives the model folder plus "sub".
            if (exportFolder.StartsWith(Path.DirectorySeparatorChar.ToString()))
            {
                exportFolder = exportFolder.TrimStart(Path.DirectorySeparatorChar.ToString().ToCharArray());
            }

            return Path.Combine(Model.GetInfo().ModelPath, exportFolder);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Stays null until the current plane is read, so the catch block sets back only a
            // plane that was actually saved.
            TransformationPlane TP_original = null;
            try
            {
                // Handler from a second Model instance; it is the one that sets the rotated plane
                // further down.
                Tekla.Structures.Model.WorkPlaneHandler workPlaneHandler = new Tekla.Structures.Model.Model().GetWorkPlaneHandler();

                // The current plane is stored here so it can be set again after the export, or
                // after a failed one.
                TP_original = Model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

                //Set the TP to Global
                Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());

                Model.CommitChanges();

                // The selection is read before the export type is checked. Index 0 reads it again,
                // index 1 replaces it with every model object, and any other index keeps this
                // first selection.
                var selector = new Tekla.Structures.Model.UI.ModelObjectSelector();
                Tekla.Structures.Model.ModelObjectEnumerator objects = selector.GetSelectedObjects();

                if (comboBoxExType.SelectedIndex == 0)
                {
                    objects = selector.GetSelectedObjects();
                }
                else if (comboBoxExType.SelectedIndex == 1)
                {
                    objects = Model.GetModelObjectSelector().GetAllObjects();
                }

                //kontrola offset
                if (checkBoxOffsetPP.Checked == true)
                {
                    // Return values are not checked, so all three flags become true whatever the
                    // project holds.
                    this.Model.GetProjectInfo().GetUserProperty("Offset", ref offsetX);
                    this.Model.GetProjectInfo().GetUserProperty("OffsetY", ref offsetY);
                    this.Model.GetProjectInfo().GetUserProperty("OffsetZ", ref offsetZ);
                    correctOffset = true;
                    correctOffsetY = true;
                    correctOffsetZ = true;
                }
                else
                {
                    //offset x
                    if (int.TryParse(textBoxOffsetX.Text, out offsetX) == false)
                    {
                        // TryParse sets the offset to 0 on failure. Each invalid box shows its own
                        // message, so two bad boxes give two messages before the return below.
                        correctOffset = false;
                        MessageBox.Show(LocalizationFW.GetText("message_offset_digit"), LocalizationFW.GetText("applicationName"));
                    }
                    else { correctOffset = true; }
                    //offsetY
                    if (int.TryParse(textBoxOffsetY.Text, out offsetY) == false)
                    {
                        correctOffsetY = false;
                        MessageBox.Show(LocalizationFW.GetText("message_offsetY_digit"), LocalizationFW.GetText("applicationName"));
                    }
                    else { correctOffsetY = true; }
                    //offsetZ
                    if (int.TryParse(textBoxOffsetZ.Text, out offsetZ) == false)
                    {
                        correctOffsetZ = false;
                        MessageBox.Show(LocalizationFW.GetText("message_offsetZ_digit"), LocalizationFW.GetText("applicationName"));
                    }
                    else { correctOffsetZ = true; }
                }

                // With a typed offset that is not a whole number, the original plane is set again
                // and nothing is exported.
                if (correctOffset == false || correctOffsetY == false || correctOffsetZ == false)
                {
                    Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(TP_original);
                    Model.CommitChanges();
                    return;
                }

                //kontrola offset rotation
                double konS = 0;
                double konC = 0;

                double rot;
                if (double.TryParse(textBoxRot.Text, out rot) == true)
                {
                    // The angle is in degrees and negated before sin and cos; 90 becomes -90,
                    // giving konS = -1 and konC ≈ 0.
                    rot = rot * -1;
                    konS = Math.Sin((rot * Math.PI) / 180);
                    konC = Math.Cos((rot * Math.PI) / 180);
                }
                else
                {
                    // Rotation text that is not a number means no rotation: the axes stay (1,0,0)
                    // and (0,1,0).
                    konS = 0;
                    konC = 1;
                }

                // With offsets 1000, 2000, 0 and rotation 90, the origin is (-1000,-2000,0), the X
                // axis (≈0,-1,0) and the Y axis (1,≈0,0).
                Point originXY = new Point(-1 * offsetX, -1 * offsetY, -1 * offsetZ);
                Vector normX = new Vector(konC, konS, 0);
                Vector normY = new Vector(-konS, konC, 0);

                TransformationPlane TPRot = new TransformationPlane(originXY, normX, normY);
                workPlaneHandler.SetCurrentTransformationPlane(TPRot);

                Model.CommitChanges();


                exportPath = GetExportPath();

                string folderPath = exportPath;
                // The folder is cut at the last occurrence of the looked-up marker string where it
                // holds one, else taken whole, then created if it does not exist.
                int lastFind = exportPath.LastIndexOf(StringResolver.LookupString(13895));
                if (lastFind >= 0) { folderPath = folderPath.Remove(lastFind); }
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }

                // Only Part objects are kept. The list only decides whether a component is
                // inserted and is not passed to it.
                var partList = new System.Collections.ArrayList();

                while (objects.MoveNext())
                {
                    if (objects.Current as Part != null)
                    {
                        partList.Add(objects.Current);
                    }
                }


                if (partList.Count > 0)
                {
                    ComponentInput ci = new ComponentInput();
                    // The single input point is the origin of the current plane, which at this
                    // step is the rotated export plane.
                    ci.AddOneInputPosition(new Point(0, 0, 0));

                    Component cFW = new Component(ci);

                    cFW.Name = StringResolver.LookupString(13893);
                    cFW.Number = BaseComponent.PLUGIN_OBJECT_NUMBER;

                    // Attributes from the selected file load first, so the three SetAttribute
                    // calls below override any values that file holds for them.
                    cFW.LoadAttributesFromFile(comboBoxPropertyFile.SelectedItem.ToString());

                    // The raw box text is passed, not the folder resolved by GetExportPath, which
                    // here only serves to create the directory.
                    cFW.SetAttribute("ExportPath", textBoxExportPath.Text);
                    cFW.SetAttribute(StringResolver.LookupString(13992), 0);
                    cFW.SetAttribute(StringResolver.LookupString(13990), 2);

                    cFW.Insert();
                    Operation.DisplayPrompt(LocalizationFW.GetText("mProperties_save"));
                }
                //Return original TP
                Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(TP_original);
                Model.CommitChanges();

                // The completion prompt and message appear even when no part was found and nothing
                // was inserted.
                Operation.DisplayPrompt(LocalizationFW.GetText("message_saveProperties"));
                MessageBox.Show(LocalizationFW.GetText("message_saveProperties"), LocalizationFW.GetText("applicationName"));
            }
            catch (Exception exc)
            {
                // A failure after the plane change does not leave the user's plane replaced.
                if (TP_original != null)
                {
                    Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(TP_original);
                    Model.CommitChanges();
                }

                // The check searches the whole exception text; only failures that carry these
                // words get the localized message, and any other shows the full exception.
                if (exc.ToString().Contains("nothing selected"))
                {
                    MessageBox.Show(LocalizationFW.GetText("message_noObjectsFound"), LocalizationFW.GetText("applicationName"));
                }
                else
                {
                    MessageBox.Show(exc.ToString());
                }
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Lists .inp files from the standard property directories, so only attribute files
            // found there can be chosen for the component.
            foreach (string item in Tekla.Structures.Dialog.UIControls.EnvironmentFiles.GetMultiDirectoryFileList(Tekla.Structures.Dialog.UIControls.EnvironmentFiles.GetStandardPropertyFileDirectories(), @"*.inp"))
            {
                comboBoxPropertyFile.Items.Add(item);
            }
            comboBoxPropertyFile.SelectedItem = @"DorreNixui";
            exportPath = StringResolver.LookupString(13597);

            // Initial offsets, kept by an export with project-property offsets where the project
            // lacks one of the properties. The valid flags are set by each export before use.
            offsetX = -1;
            offsetY = -1;
            offsetZ = -1;
            // With index 0, exports use the selected objects until the user picks another type.
            comboBoxExType.SelectedIndex = 0;
        }

        /// <summary>
        /// Each box's Enabled state is flipped, not set from Checked. The boxes start disabled with
        /// the check box checked, so the two stay in step as long as every change passes through
        /// this handler.
        /// </summary>
        private void checkBoxOffsetPP_CheckedChanged(object sender, EventArgs e)
        {
            if (textBoxOffsetX.Enabled == true)
            {
                textBoxOffsetX.Enabled = false;
            }
            else
            {
                textBoxOffsetX.Enabled = true;
            }

            if (textBoxOffsetY.Enabled == true)
            {
                textBoxOffsetY.Enabled = false;
            }
            else
            {
                textBoxOffsetY.Enabled = true;
            }

            if (textBoxOffsetZ.Enabled == true)
            {
                textBoxOffsetZ.Enabled = false;
            }
            else
            {
                textBoxOffsetZ.Enabled = true;
            }
        }

        /// <summary>
        /// Disposes the designer container only for an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tabs and controls. Controls given attribute names through structuresExtender
        /// are bound to named attributes, and the others get null; the offset boxes start disabled
        /// to match the checked check box.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageExport = new System.Windows.Forms.TabPage();
            this.labelOffsetZ = new System.Windows.Forms.Label();
            this.textBoxOffsetZ = new System.Windows.Forms.TextBox();
            this.textBoxRot = new System.Windows.Forms.TextBox();
            this.labelRotation = new System.Windows.Forms.Label();
            this.labelExportType = new System.Windows.Forms.Label();
            this.comboBoxExType = new System.Windows.Forms.ComboBox();
            this.labelOffsetY = new System.Windows.Forms.Label();
            this.labelOffsetX = new System.Windows.Forms.Label();
            this.textBoxOffsetY = new System.Windows.Forms.TextBox();
            this.textBoxOffsetX = new System.Windows.Forms.TextBox();
            this.checkBoxOffsetPP = new System.Windows.Forms.CheckBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.labelExportPath = new System.Windows.Forms.Label();
            this.textBoxExportPath = new System.Windows.Forms.TextBox();
            this.labelPropertyFile = new System.Windows.Forms.Label();
            this.comboBoxPropertyFile = new System.Windows.Forms.ComboBox();
            this.tabPageAbout = new System.Windows.Forms.TabPage();
            this.lblVersion = new System.Windows.Forms.Label();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.labelVersion = new System.Windows.Forms.Label();
            this.labelProduct = new System.Windows.Forms.Label();
            this.saveLoad1 = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tabControl.SuspendLayout();
            this.tabPageExport.SuspendLayout();
            this.tabPageAbout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.structuresExtender.SetAttributeName(this.tabControl, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl, null);
            this.tabControl.Controls.Add(this.tabPageExport);
            this.tabControl.Controls.Add(this.tabPageAbout);
            this.tabControl.Location = new System.Drawing.Point(0, 49);
            this.tabControl.Name = StringResolver.LookupString(13579);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(503, 284);
            this.tabControl.TabIndex = 0;
            // 
            // tabPageExport
            // 
            this.structuresExtender.SetAttributeName(this.tabPageExport, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPageExport, null);
            this.structuresExtender.SetBindPropertyName(this.tabPageExport, null);
            this.tabPageExport.Controls.Add(this.labelOffsetZ);
            this.tabPageExport.Controls.Add(this.textBoxOffsetZ);
            this.tabPageExport.Controls.Add(this.textBoxRot);
            this.tabPageExport.Controls.Add(this.labelRotation);
            this.tabPageExport.Controls.Add(this.labelExportType);
            this.tabPageExport.Controls.Add(this.comboBoxExType);
            this.tabPageExport.Controls.Add(this.labelOffsetY);
            this.tabPageExport.Controls.Add(this.labelOffsetX);
            this.tabPageExport.Controls.Add(this.textBoxOffsetY);
            this.tabPageExport.Controls.Add(this.textBoxOffsetX);
            this.tabPageExport.Controls.Add(this.checkBoxOffsetPP);
            this.tabPageExport.Controls.Add(this.btnExport);
            this.tabPageExport.Controls.Add(this.labelExportPath);
            this.tabPageExport.Controls.Add(this.textBoxExportPath);
            this.tabPageExport.Controls.Add(this.labelPropertyFile);
            this.tabPageExport.Controls.Add(this.comboBoxPropertyFile);
            this.tabPageExport.Location = new System.Drawing.Point(4, 22);
            this.tabPageExport.Name = StringResolver.LookupString(13575);
            this.tabPageExport.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageExport.Size = new System.Drawing.Size(495, 258);
            this.tabPageExport.TabIndex = 0;
            this.tabPageExport.Text = StringResolver.LookupString(13694);
            this.tabPageExport.UseVisualStyleBackColor = true;
            // 
            // labelOffsetZ
            // 
            this.structuresExtender.SetAttributeName(this.labelOffsetZ, null);
            this.structuresExtender.SetAttributeTypeName(this.labelOffsetZ, null);
            this.labelOffsetZ.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelOffsetZ, null);
            this.labelOffsetZ.Location = new System.Drawing.Point(14, 86);
            this.labelOffsetZ.Name = StringResolver.LookupString(13678);
            this.labelOffsetZ.Size = new System.Drawing.Size(98, 13);
            this.labelOffsetZ.TabIndex = 32;
            this.labelOffsetZ.Text = StringResolver.LookupString(13671);
            // 
            // textBoxOffsetZ
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOffsetZ, StringResolver.LookupString(13652));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOffsetZ, StringResolver.LookupString(13632));
            this.structuresExtender.SetBindPropertyName(this.textBoxOffsetZ, StringResolver.LookupString(13753));
            this.textBoxOffsetZ.Enabled = false;
            this.textBoxOffsetZ.Location = new System.Drawing.Point(157, 79);
            this.textBoxOffsetZ.Name = StringResolver.LookupString(13756);
            this.textBoxOffsetZ.Size = new System.Drawing.Size(330, 20);
            this.textBoxOffsetZ.TabIndex = 31;
            // 
            // textBoxRot
            // 
            this.structuresExtender.SetAttributeName(this.textBoxRot, StringResolver.LookupString(13742));
            this.structuresExtender.SetAttributeTypeName(this.textBoxRot, StringResolver.LookupString(13728));
            this.structuresExtender.SetBindPropertyName(this.textBoxRot, null);
            this.textBoxRot.Location = new System.Drawing.Point(157, 105);
            this.textBoxRot.Name = StringResolver.LookupString(13721);
            this.textBoxRot.Size = new System.Drawing.Size(330, 20);
            this.textBoxRot.TabIndex = 30;
            this.textBoxRot.Text = StringResolver.LookupString(13716);
            // 
            // labelRotation
            // 
            this.structuresExtender.SetAttributeName(this.labelRotation, null);
            this.structuresExtender.SetAttributeTypeName(this.labelRotation, null);
            this.labelRotation.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelRotation, null);
            this.labelRotation.Location = new System.Drawing.Point(14, 112);
            this.labelRotation.Name = StringResolver.LookupString(13706);
            this.labelRotation.Size = new System.Drawing.Size(56, 13);
            this.labelRotation.TabIndex = 29;
            this.labelRotation.Text = StringResolver.LookupString(13699);
            // 
            // labelExportType
            // 
            this.structuresExtender.SetAttributeName(this.labelExportType, null);
            this.structuresExtender.SetAttributeTypeName(this.labelExportType, null);
            this.labelExportType.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelExportType, null);
            this.labelExportType.Location = new System.Drawing.Point(14, 192);
            this.labelExportType.Name = StringResolver.LookupString(13816);
            this.labelExportType.Size = new System.Drawing.Size(59, 13);
            this.labelExportType.TabIndex = 26;
            this.labelExportType.Text = StringResolver.LookupString(13809);
            // 
            // comboBoxExType
            // 
            this.structuresExtender.SetAttributeName(this.comboBoxExType, StringResolver.LookupString(13805));
            this.structuresExtender.SetAttributeTypeName(this.comboBoxExType, StringResolver.LookupString(13786));
            this.structuresExtender.SetBindPropertyName(this.comboBoxExType, StringResolver.LookupString(13778));
            this.comboBoxExType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxExType.Items.AddRange(new object[] {
            StringResolver.LookupString(13772),
            StringResolver.LookupString(13360)});
            this.comboBoxExType.Location = new System.Drawing.Point(157, 184);
            this.comboBoxExType.Name = StringResolver.LookupString(13345);
            this.comboBoxExType.Size = new System.Drawing.Size(330, 21);
            this.comboBoxExType.TabIndex = 25;
            // 
            // labelOffsetY
            // 
            this.structuresExtender.SetAttributeName(this.labelOffsetY, null);
            this.structuresExtender.SetAttributeTypeName(this.labelOffsetY, null);
            this.labelOffsetY.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelOffsetY, null);
            this.labelOffsetY.Location = new System.Drawing.Point(14, 61);
            this.labelOffsetY.Name = StringResolver.LookupString(13332);
            this.labelOffsetY.Size = new System.Drawing.Size(98, 13);
            this.labelOffsetY.TabIndex = 24;
            this.labelOffsetY.Text = StringResolver.LookupString(13325);
            // 
            // labelOffsetX
            // 
            this.structuresExtender.SetAttributeName(this.labelOffsetX, null);
            this.structuresExtender.SetAttributeTypeName(this.labelOffsetX, null);
            this.labelOffsetX.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelOffsetX, null);
            this.labelOffsetX.Location = new System.Drawing.Point(14, 35);
            this.labelOffsetX.Name = StringResolver.LookupString(13426);
            this.labelOffsetX.Size = new System.Drawing.Size(98, 13);
            this.labelOffsetX.TabIndex = 23;
            this.labelOffsetX.Text = StringResolver.LookupString(13419);
            // 
            // textBoxOffsetY
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOffsetY, StringResolver.LookupString(13400));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOffsetY, StringResolver.LookupString(13632));
            this.structuresExtender.SetBindPropertyName(this.textBoxOffsetY, StringResolver.LookupString(13753));
            this.textBoxOffsetY.Enabled = false;
            this.textBoxOffsetY.Location = new System.Drawing.Point(157, 54);
            this.textBoxOffsetY.Name = StringResolver.LookupString(13396);
            this.textBoxOffsetY.Size = new System.Drawing.Size(330, 20);
            this.textBoxOffsetY.TabIndex = 22;
            // 
            // textBoxOffsetX
            // 
            this.structuresExtender.SetAttributeName(this.textBoxOffsetX, StringResolver.LookupString(13382));
            this.structuresExtender.SetAttributeTypeName(this.textBoxOffsetX, StringResolver.LookupString(13632));
            this.structuresExtender.SetBindPropertyName(this.textBoxOffsetX, StringResolver.LookupString(13753));
            this.textBoxOffsetX.Enabled = false;
            this.textBoxOffsetX.Location = new System.Drawing.Point(157, 28);
            this.textBoxOffsetX.Name = StringResolver.LookupString(13490);
            this.textBoxOffsetX.Size = new System.Drawing.Size(330, 20);
            this.textBoxOffsetX.TabIndex = 21;
            // 
            // checkBoxOffsetPP
            // 
            this.structuresExtender.SetAttributeName(this.checkBoxOffsetPP, StringResolver.LookupString(13484));
            this.structuresExtender.SetAttributeTypeName(this.checkBoxOffsetPP, StringResolver.LookupString(13786));
            this.checkBoxOffsetPP.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.checkBoxOffsetPP, StringResolver.LookupString(13457));
            this.checkBoxOffsetPP.Checked = true;
            this.checkBoxOffsetPP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxOffsetPP.Location = new System.Drawing.Point(14, 6);
            this.checkBoxOffsetPP.Name = StringResolver.LookupString(13449);
            this.checkBoxOffsetPP.Size = new System.Drawing.Size(167, 17);
            this.checkBoxOffsetPP.TabIndex = 20;
            this.checkBoxOffsetPP.Text = StringResolver.LookupString(13567);
            this.checkBoxOffsetPP.UseVisualStyleBackColor = true;
            this.checkBoxOffsetPP.CheckedChanged += new System.EventHandler(this.checkBoxOffsetPP_CheckedChanged);
            // 
            // btnExport
            // 
            this.structuresExtender.SetAttributeName(this.btnExport, null);
            this.structuresExtender.SetAttributeTypeName(this.btnExport, null);
            this.structuresExtender.SetBindPropertyName(this.btnExport, null);
            this.btnExport.Location = new System.Drawing.Point(14, 230);
            this.btnExport.Name = StringResolver.LookupString(13540);
            this.btnExport.Size = new System.Drawing.Size(98, 23);
            this.btnExport.TabIndex = 19;
            this.btnExport.Text = StringResolver.LookupString(13809);
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // labelExportPath
            // 
            this.structuresExtender.SetAttributeName(this.labelExportPath, null);
            this.structuresExtender.SetAttributeTypeName(this.labelExportPath, null);
            this.labelExportPath.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelExportPath, null);
            this.labelExportPath.Location = new System.Drawing.Point(14, 165);
            this.labelExportPath.Name = StringResolver.LookupString(13527);
            this.labelExportPath.Size = new System.Drawing.Size(94, 13);
            this.labelExportPath.TabIndex = 18;
            this.labelExportPath.Text = StringResolver.LookupString(13505);
            // 
            // textBoxExportPath
            // 
            this.structuresExtender.SetAttributeName(this.textBoxExportPath, "ExportPath");
            this.structuresExtender.SetAttributeTypeName(this.textBoxExportPath, StringResolver.LookupString(13632));
            this.structuresExtender.SetBindPropertyName(this.textBoxExportPath, StringResolver.LookupString(13753));
            this.textBoxExportPath.Location = new System.Drawing.Point(157, 158);
            this.textBoxExportPath.Name = StringResolver.LookupString(13108);
            this.textBoxExportPath.Size = new System.Drawing.Size(330, 20);
            this.textBoxExportPath.TabIndex = 17;
            this.textBoxExportPath.Text = StringResolver.LookupString(13088);
            // 
            // labelPropertyFile
            // 
            this.structuresExtender.SetAttributeName(this.labelPropertyFile, null);
            this.structuresExtender.SetAttributeTypeName(this.labelPropertyFile, null);
            this.labelPropertyFile.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelPropertyFile, null);
            this.labelPropertyFile.Location = new System.Drawing.Point(14, 139);
            this.labelPropertyFile.Name = StringResolver.LookupString(13081);
            this.labelPropertyFile.Size = new System.Drawing.Size(102, 13);
            this.labelPropertyFile.TabIndex = 16;
            this.labelPropertyFile.Text = StringResolver.LookupString(13074);
            // 
            // comboBoxPropertyFile
            // 
            this.structuresExtender.SetAttributeName(this.comboBoxPropertyFile, StringResolver.LookupString(13178));
            this.structuresExtender.SetAttributeTypeName(this.comboBoxPropertyFile, StringResolver.LookupString(13786));
            this.structuresExtender.SetBindPropertyName(this.comboBoxPropertyFile, StringResolver.LookupString(13778));
            this.comboBoxPropertyFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPropertyFile.FormattingEnabled = true;
            this.comboBoxPropertyFile.Location = new System.Drawing.Point(157, 131);
            this.comboBoxPropertyFile.Name = StringResolver.LookupString(13161);
            this.comboBoxPropertyFile.Size = new System.Drawing.Size(330, 21);
            this.comboBoxPropertyFile.TabIndex = 15;
            // 
            // tabPageAbout
            // 
            this.structuresExtender.SetAttributeName(this.tabPageAbout, null);
            this.structuresExtender.SetAttributeTypeName(this.tabPageAbout, null);
            this.structuresExtender.SetBindPropertyName(this.tabPageAbout, null);
            this.tabPageAbout.Controls.Add(this.lblVersion);
            this.tabPageAbout.Controls.Add(this.pictureBoxLogo);
            this.tabPageAbout.Controls.Add(this.labelVersion);
            this.tabPageAbout.Controls.Add(this.labelProduct);
            this.tabPageAbout.Location = new System.Drawing.Point(4, 22);
            this.tabPageAbout.Name = StringResolver.LookupString(13149);
            this.tabPageAbout.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAbout.Size = new System.Drawing.Size(495, 258);
            this.tabPageAbout.TabIndex = 1;
            this.tabPageAbout.Text = StringResolver.LookupString(13140);
            this.tabPageAbout.UseVisualStyleBackColor = true;
            // 
            // lblVersion
            // 
            this.structuresExtender.SetAttributeName(this.lblVersion, null);
            this.structuresExtender.SetAttributeTypeName(this.lblVersion, null);
            this.lblVersion.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.lblVersion, null);
            this.lblVersion.Location = new System.Drawing.Point(184, 14);
            this.lblVersion.Name = StringResolver.LookupString(13121);
            this.lblVersion.Size = new System.Drawing.Size(0, 13);
            this.lblVersion.TabIndex = 32;
            // 
            // pictureBoxLogo
            // 
            this.structuresExtender.SetAttributeName(this.pictureBoxLogo, null);
            this.structuresExtender.SetAttributeTypeName(this.pictureBoxLogo, null);
            this.structuresExtender.SetBindPropertyName(this.pictureBoxLogo, null);
            this.pictureBoxLogo.Image = ((System.Drawing.Image)(resources.GetObject(StringResolver.LookupString(13234))));
            this.pictureBoxLogo.Location = new System.Drawing.Point(15, 30);
            this.pictureBoxLogo.Name = StringResolver.LookupString(13216);
            this.pictureBoxLogo.Size = new System.Drawing.Size(155, 155);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabIndex = 31;
            this.pictureBoxLogo.TabStop = false;
            // 
            // labelVersion
            // 
            this.structuresExtender.SetAttributeName(this.labelVersion, null);
            this.structuresExtender.SetAttributeTypeName(this.labelVersion, null);
            this.labelVersion.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelVersion, null);
            this.labelVersion.Location = new System.Drawing.Point(93, 14);
            this.labelVersion.Name = StringResolver.LookupString(13212);
            this.labelVersion.Size = new System.Drawing.Size(61, 13);
            this.labelVersion.TabIndex = 30;
            this.labelVersion.Text = StringResolver.LookupString(13194);
            // 
            // labelProduct
            // 
            this.structuresExtender.SetAttributeName(this.labelProduct, null);
            this.structuresExtender.SetAttributeTypeName(this.labelProduct, null);
            this.labelProduct.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelProduct, null);
            this.labelProduct.Location = new System.Drawing.Point(35, 14);
            this.labelProduct.Name = StringResolver.LookupString(13191);
            this.labelProduct.Size = new System.Drawing.Size(52, 13);
            this.labelProduct.TabIndex = 29;
            this.labelProduct.Text = StringResolver.LookupString(13309);
            // 
            // saveLoad1
            // 
            this.structuresExtender.SetAttributeName(this.saveLoad1, null);
            this.structuresExtender.SetAttributeTypeName(this.saveLoad1, null);
            this.saveLoad1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.saveLoad1, null);
            this.saveLoad1.Dock = System.Windows.Forms.DockStyle.Top;
            this.saveLoad1.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.saveLoad1.HelpKeyword = "";
            this.saveLoad1.HelpUrl = "";
            this.saveLoad1.Location = new System.Drawing.Point(0, 0);
            this.saveLoad1.Margin = new System.Windows.Forms.Padding(4);
            this.saveLoad1.Name = StringResolver.LookupString(13291);
            this.saveLoad1.SaveAsText = "";
            this.saveLoad1.Size = new System.Drawing.Size(503, 43);
            this.saveLoad1.TabIndex = 0;
            this.saveLoad1.UserDefinedHelpFilePath = null;
            // 
            // Form1
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(503, 333);
            this.Controls.Add(this.saveLoad1);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResolver.LookupString(13282))));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringResolver.LookupString(13279);
            this.Text = "applicationName";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPageExport.ResumeLayout(false);
            this.tabPageExport.PerformLayout();
            this.tabPageAbout.ResumeLayout(false);
            this.tabPageAbout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
