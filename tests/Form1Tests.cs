using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CS_IFC_RD_Model_export;
using Xunit;

namespace CS_IFC_RD_Model_export.Tests
{
    /// <summary>
    /// Each test writes a model folder of its own (TS_MODEL), opens Form1 as Program does and reads
    /// the result where the host stand-in keeps it and in the message boxes.
    /// </summary>
    public class Form1Tests
    {
        /// <summary>
        /// Offsets 1000, 500 and 200 come back negated as the exported plane's origin, -1000 -500
        /// -200.
        /// </summary>
        private const string ProjectOffsets = "property Offset 1000\nproperty OffsetY 500\nproperty OffsetZ 200\n";

        // Model folders stay under the test output: a form's model events keep watching them.
        private static string NewModel(string modelText)
        {
            // A fresh GUID folder per test keeps one test's components.txt and workplane.txt from
            // reaching another.
            string model = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "models", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(model, "attributes"));
            File.WriteAllText(Path.Combine(model, "model.txt"), modelText);
            // One settings file sits in each standard folder, so both must be listed, sorted.
            // ExportFormat IFC2X3 is what the export test expects from the file selected first.
            File.WriteAllText(Path.Combine(model, "DorreNixui.inp"), "ExportFormat IFC2X3\n");
            File.WriteAllText(Path.Combine(model, "attributes", "Other.inp"), "ExportFormat IFC4\n");
            Environment.SetEnvironmentVariable("TS_MODEL", model);
            return model;
        }

        private static Form1 Open()
        {
            var form = new Form1();
            // Show raises the form's Load event before the test reads any control.
            form.Show();
            return form;
        }

        private static T Get<T>(Form1 form, string field)
        {
            // Controls are private fields of Form1. A renamed field makes GetField give null, and
            // GetValue then throws NullReferenceException.
            return (T)typeof(Form1).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>Runs the action and closes each message box it shows, giving their texts.</summary>
        private static List<string> Messages(Action action)
        {
            var shown = new List<string>();
            // A WinForms timer ticks on this thread, inside a message box's own modal loop, so it
            // can close the box. Without it, action() would block.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    // ToList comes first, since closing a box changes OpenForms while it is
                    // walked. Boxes are found by type and field name, so where those names differ,
                    // none is closed and the action hangs.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        private static List<string> Export(Form1 form)
        {
            return Messages(() => Get<Button>(form, "btnExport").PerformClick());
        }

        /// <summary>The components inserted so far, each as its fields.</summary>
        private static List<Dictionary<string, string>> Components(string model)
        {
            string file = Path.Combine(model, "components.txt");
            if (!File.Exists(file))
            {
                return new List<Dictionary<string, string>>();
            }
            return File.ReadAllLines(file)
                .Select(line => line.Split('\t').Select(f => f.Split(new[] { '=' }, 2)).ToDictionary(f => f[0], f => f[1]))
                .ToList();
        }

        private static void AssertPlane(double[] expected, string plane)
        {
            double[] actual = plane.Split(' ').Select(n => double.Parse(n, CultureInfo.InvariantCulture)).ToArray();
            Assert.Equal(expected.Length, actual.Length);
            for (int i = 0; i < expected.Length; i++)
            {
                // Compared to 9 decimal places, since a rotated axis may hold rounding such as
                // 6E-17 where 0 is meant.
                Assert.Equal(expected[i], actual[i], 9);
            }
        }

        [Fact]
        public void Start_localizes_the_dialog_and_load_lists_the_settings_files()
        {
            NewModel("part 1 selected\n");
            using (Form1 form = Open())
            {
                Assert.Equal("IFC Model Export", form.Text);
                Assert.Equal(typeof(Form1).Assembly.GetName().Version.ToString(), Get<Label>(form, "lblVersion").Text);
                ComboBox files = Get<ComboBox>(form, "comboBoxPropertyFile");
                Assert.Equal(new[] { "DorreNixui", "Other" }, files.Items.Cast<string>());
                Assert.Equal("DorreNixui", files.SelectedItem);
                Assert.Equal(0, Get<ComboBox>(form, "comboBoxExType").SelectedIndex);
            }
        }

        [Fact]
        public void Offsets_check_box_turns_the_offset_boxes_on_and_off()
        {
            NewModel("part 1 selected\n");
            using (Form1 form = Open())
            {
                var boxes = new[] { "textBoxOffsetX", "textBoxOffsetY", "textBoxOffsetZ" }.Select(name => Get<TextBox>(form, name)).ToList();
                CheckBox projectOffsets = Get<CheckBox>(form, "checkBoxOffsetPP");
                Assert.All(boxes, box => Assert.False(box.Enabled));
                projectOffsets.Checked = false;
                Assert.All(boxes, box => Assert.True(box.Enabled));
                projectOffsets.Checked = true;
                Assert.All(boxes, box => Assert.False(box.Enabled));
            }
        }

        [Fact]
        public void Export_with_project_offsets_inserts_on_the_offset_rotated_plane_and_restores_it()
        {
            // Part 1 and bolt 3 are selected, yet exactly one component is expected.
            string model = NewModel("part 1 selected\npart 2\nbolt 3 selected\n" + ProjectOffsets);
            // This is not the global plane. The expected plane does not build on it, and it must
            // be back afterwards.
            string before = "10 20 30 0 1 0 -1 0 0";
            File.WriteAllText(Path.Combine(model, "workplane.txt"), before);
            using (Form1 form = Open())
            {
                Get<TextBox>(form, "textBoxRot").Text = "90";
                Get<TextBox>(form, "textBoxExportPath").Text = "IFC";

                Assert.Equal(new[] { "The export is done." }, Export(form));

                Dictionary<string, string> component = Components(model).Single();
                // Rotation 90 turns the X axis to 0 -1 0 and the Y axis to 1 0 0.
                AssertPlane(new double[] { -1000, -500, -200, 0, -1, 0, 1, 0, 0 }, component["plane"]);
                Assert.Equal("IFC", component["ExportPath"]);
                Assert.Equal("IFC2X3", component["ExportFormat"]);
                // The relative export path "IFC" is created under the model folder.
                Assert.True(Directory.Exists(Path.Combine(model, "IFC")));
                AssertPlane(new double[] { 10, 20, 30, 0, 1, 0, -1, 0, 0 }, File.ReadAllText(Path.Combine(model, "workplane.txt")).Trim());
            }
        }

        [Fact]
        public void Export_with_typed_offsets_and_a_non_integer_offset()
        {
            string model = NewModel("part 1 selected\n" + ProjectOffsets);
            using (Form1 form = Open())
            {
                Get<CheckBox>(form, "checkBoxOffsetPP").Checked = false;
                Get<TextBox>(form, "textBoxRot").Text = "0";
                Get<TextBox>(form, "textBoxOffsetX").Text = "100";
                Get<TextBox>(form, "textBoxOffsetY").Text = "200";
                Get<TextBox>(form, "textBoxOffsetZ").Text = "300";
                Export(form);
                // Typed offsets 100, 200 and 300 give origin -100 -200 -300, with the axes
                // unturned at rotation 0.
                AssertPlane(new double[] { -100, -200, -300, 1, 0, 0, 0, 1, 0 }, Components(model).Single()["plane"]);

                // A rotation that is no number turns nothing.
                Get<TextBox>(form, "textBoxRot").Text = "abc";
                Export(form);
                AssertPlane(new double[] { -100, -200, -300, 1, 0, 0, 0, 1, 0 }, Components(model)[1]["plane"]);

                Get<TextBox>(form, "textBoxOffsetY").Text = "2.5";
                // This reports the error and inserts nothing, so the count stays 2.
                Assert.Equal(new[] { "The offset Y must be a whole number." }, Export(form));
                Assert.Equal(2, Components(model).Count);

                // The failed typed offset does not stop a later export with the project offsets.
                Get<CheckBox>(form, "checkBoxOffsetPP").Checked = true;
                Assert.Equal(new[] { "The export is done." }, Export(form));
                AssertPlane(new double[] { -1000, -500, -200, 1, 0, 0, 0, 1, 0 }, Components(model)[2]["plane"]);
            }
        }

        [Fact]
        public void Export_of_selected_or_all_objects()
        {
            string model = NewModel("part 1\nbolt 2 selected\n" + ProjectOffsets);
            using (Form1 form = Open())
            {
                // Only a bolt is selected: the export reports done but inserts no component.
                Assert.Equal(new[] { "The export is done." }, Export(form));
                Assert.Empty(Components(model));

                // Index 1 takes all objects, so part 1 now gives one component.
                Get<ComboBox>(form, "comboBoxExType").SelectedIndex = 1;
                Export(form);
                Assert.Single(Components(model));

                File.WriteAllText(Path.Combine(model, "model.txt"), "part 1\n" + ProjectOffsets);
                // A plane other than the global one shows that a failed export leaves it as it
                // was.
                File.WriteAllText(Path.Combine(model, "workplane.txt"), "10 20 30 1 0 0 0 1 0");
                Get<ComboBox>(form, "comboBoxExType").SelectedIndex = 0;
                Assert.Equal(new[] { "No objects are selected." }, Export(form));
                Assert.Single(Components(model));
                AssertPlane(new double[] { 10, 20, 30, 1, 0, 0, 0, 1, 0 }, File.ReadAllText(Path.Combine(model, "workplane.txt")).Trim());
            }
        }

        [Fact]
        public void GetExportPath_resolves_relative_folders_under_the_model_folder()
        {
            string model = NewModel("part 1 selected\n");
            using (Form1 form = Open())
            {
                TextBox path = Get<TextBox>(form, "textBoxExportPath");
                // The last part is dropped as a file name. "/IFC" still lands under the model
                // folder, while a drive path is kept as given.
                path.Text = "out/a.ifc";
                Assert.Equal(Path.Combine(model, "out"), form.GetExportPath());
                path.Text = "/IFC";
                Assert.Equal(Path.Combine(model, "IFC"), form.GetExportPath());
                path.Text = "C:/out/a.ifc";
                Assert.Equal("C:/out", form.GetExportPath());
            }
        }

        [Fact]
        public void Dialog_closes_when_the_model_folder_goes()
        {
            string model = NewModel("part 1 selected\n");
            Form1 form = new Form1();
            bool timedOut = false;
            // The guard closes the form after 10 s, so a missed exit event fails the test instead
            // of hanging it.
            using (var guard = new Timer { Interval = 10000 })
            {
                guard.Tick += delegate { timedOut = true; form.Close(); };
                // The folder is deleted only once the form is shown, so its exit watch is already
                // running and its next one-second check should close the form.
                form.Shown += delegate { Directory.Delete(model, true); guard.Start(); };
                Application.Run(form);
            }
            Assert.False(timedOut);
            Assert.True(form.IsDisposed);
        }
    }
}
