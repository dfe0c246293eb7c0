// Stand-in for the host CAD program's API (Tekla.Structures.Model, .Model.UI, .Model.Operations):
// only the members that the dialog calls. The running host with its open model is the folder named
// by TS_MODEL; its objects and project properties are in model.txt, the work plane in
// workplane.txt, and inserted components are appended to components.txt. See README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
    public class Model
    {
        internal static string Folder
        {
            get { return Environment.GetEnvironmentVariable("TS_MODEL"); }
        }

        internal static string FilePath(string name)
        {
            return Path.Combine(new Model().GetInfo().ModelPath, name);
        }

        /// <summary>The words of each line of model.txt that has any.</summary>
        internal static List<string[]> ReadModelFile()
        {
            string file = FilePath("model.txt");
            if (!File.Exists(file))
            {
                return new List<string[]>();
            }
            return File.ReadAllLines(file)
                .Select(line => line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                .Where(words => words.Length > 0)
                .ToList();
        }

        /// <summary>The model's objects in file order, all or only the selected ones.</summary>
        internal static ModelObjectEnumerator Objects(bool selectedOnly, string noObjectsError)
        {
            var objects = new List<ModelObject>();
            foreach (string[] words in ReadModelFile())
            {
                if (words[0] != "property" && (!selectedOnly || words.Contains("selected")))
                {
                    objects.Add(words[0] == "part" ? new Part() : new ModelObject());
                }
            }
            return new ModelObjectEnumerator(objects, noObjectsError);
        }

        public bool GetConnectionStatus()
        {
            return !string.IsNullOrEmpty(Folder) && Directory.Exists(Folder);
        }

        public ModelInfo GetInfo()
        {
            return new ModelInfo { ModelPath = Path.GetFullPath(Folder) };
        }

        public WorkPlaneHandler GetWorkPlaneHandler()
        {
            return new WorkPlaneHandler();
        }

        public bool CommitChanges()
        {
            // Always true in this stub, with nothing to commit. The library's CommitChanges writes
            // the changes to the model.
            return true;
        }

        public ModelObjectSelector GetModelObjectSelector()
        {
            return new ModelObjectSelector();
        }

        public ProjectInfo GetProjectInfo()
        {
            return new ProjectInfo();
        }
    }

    public class ModelInfo
    {
        public string ModelPath { get; internal set; }
    }

    public class ProjectInfo
    {
        public bool GetUserProperty(string name, ref int value)
        {
            foreach (string[] words in Model.ReadModelFile())
            {
                if (words.Length == 3 && words[0] == "property" && words[1] == name)
                {
                    value = int.Parse(words[2], CultureInfo.InvariantCulture);
                    return true;
                }
            }
            return false;
        }
    }

    public class ModelObject
    {
    }

    public class Part : ModelObject
    {
    }

    public class ModelObjectSelector
    {
        public ModelObjectEnumerator GetAllObjects()
        {
            return Model.Objects(false, null);
        }
    }

    public class ModelObjectEnumerator
    {
        private readonly List<ModelObject> objects;
        private readonly string noObjectsError;
        private int index = -1;

        internal ModelObjectEnumerator(List<ModelObject> objects, string noObjectsError)
        {
            this.objects = objects;
            this.noObjectsError = noObjectsError;
        }

        public ModelObject Current
        {
            get { return objects[index]; }
        }

        public bool MoveNext()
        {
            // Throwing on an empty selection belongs to this stub alone. The library's enumerator
            // just gives false.
            if (objects.Count == 0 && noObjectsError != null)
            {
                throw new InvalidOperationException(noObjectsError);
            }
            index++;
            return index < objects.Count;
        }
    }

    public class TransformationPlane
    {
        internal readonly Point Origin;
        internal readonly Vector AxisX;
        internal readonly Vector AxisY;

        public TransformationPlane() : this(new Point(0, 0, 0), new Vector(1, 0, 0), new Vector(0, 1, 0))
        {
        }

        public TransformationPlane(Point origin, Vector axisX, Vector axisY)
        {
            Origin = origin;
            AxisX = axisX;
            AxisY = axisY;
        }

        /// <summary>Origin, X axis and Y axis: nine numbers, invariant culture.</summary>
        internal string Format()
        {
            return Origin.Format() + " " + AxisX.Format() + " " + AxisY.Format();
        }
    }

    /// <summary>The host's one current work plane, kept in workplane.txt; no file is the global plane.</summary>
    public class WorkPlaneHandler
    {
        public TransformationPlane GetCurrentTransformationPlane()
        {
            string file = Model.FilePath("workplane.txt");
            if (!File.Exists(file))
            {
                return new TransformationPlane();
            }
            double[] n = File.ReadAllText(file)
                .Split((char[])null, StringSplitOptions.RemoveEmptyEntries)
                .Select(word => double.Parse(word, CultureInfo.InvariantCulture))
                .ToArray();
            return new TransformationPlane(new Point(n[0], n[1], n[2]), new Vector(n[3], n[4], n[5]), new Vector(n[6], n[7], n[8]));
        }

        public bool SetCurrentTransformationPlane(TransformationPlane plane)
        {
            File.WriteAllText(Model.FilePath("workplane.txt"), plane.Format() + Environment.NewLine);
            return true;
        }
    }

    public class Events
    {
        public delegate void TeklaStructuresExitDelegate();

        public event TeklaStructuresExitDelegate TeklaStructuresExit;

        private Timer timer;

        /// <summary>Checks once a second, on a timer thread, whether the model folder is gone, and
        /// then raises TeklaStructuresExit once.</summary>
        public void Register()
        {
            string folder = Model.Folder;
            timer = new Timer(delegate
            {
                if (Directory.Exists(folder))
                {
                    return;
                }
                Timer stopped = Interlocked.Exchange(ref timer, null);
                if (stopped != null)
                {
                    stopped.Dispose();
                    TeklaStructuresExitDelegate handler = TeklaStructuresExit;
                    if (handler != null)
                    {
                        handler();
                    }
                }
            }, null, 1000, 1000);
        }
    }

    public class ComponentInput
    {
        internal readonly List<Point> Positions = new List<Point>();

        public void AddOneInputPosition(Point point)
        {
            Positions.Add(point);
        }
    }

    public abstract class BaseComponent
    {
        /// <summary>The component number that marks a plug-in.</summary>
        public const int PLUGIN_OBJECT_NUMBER = -100000;
    }

    public class Component : BaseComponent
    {
        private readonly ComponentInput input;
        private readonly SortedDictionary<string, string> attributes = new SortedDictionary<string, string>(StringComparer.Ordinal);

        public Component(ComponentInput input)
        {
            this.input = input;
        }

        public string Name { get; set; }

        public int Number { get; set; }

        /// <summary>Reads name.inp (lines "ATTRIBUTE VALUE") from the first standard property folder that holds it.</summary>
        public bool LoadAttributesFromFile(string name)
        {
            foreach (string folder in EnvironmentFiles.GetStandardPropertyFileDirectories())
            {
                string file = Path.Combine(folder, name + ".inp");
                if (File.Exists(file))
                {
                    foreach (string line in File.ReadAllLines(file))
                    {
                        string[] pair = line.Trim().Split(new[] { ' ', '\t' }, 2, StringSplitOptions.RemoveEmptyEntries);
                        if (pair.Length == 2)
                        {
                            attributes[pair[0]] = pair[1].Trim();
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        public void SetAttribute(string name, string value)
        {
            attributes[name] = value;
        }

        public void SetAttribute(string name, int value)
        {
            attributes[name] = value.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>Appends one tab-separated line to components.txt: name, number, input
        /// positions, the current work plane and the attributes sorted by name.</summary>
        public bool Insert()
        {
            var fields = new List<string>
            {
                "name=" + Name,
                "number=" + Number.ToString(CultureInfo.InvariantCulture),
                "input=" + string.Join(";", input.Positions.Select(p => p.Format())),
                "plane=" + new WorkPlaneHandler().GetCurrentTransformationPlane().Format(),
            };
            fields.AddRange(attributes.Select(a => a.Key + "=" + a.Value));
            File.AppendAllText(Model.FilePath("components.txt"), string.Join("\t", fields) + Environment.NewLine);
            return true;
        }
    }
}

namespace Tekla.Structures.Model.UI
{
    public class ModelObjectSelector
    {
        /// <summary>The host's selection; with nothing selected, the first MoveNext throws.</summary>
        public ModelObjectEnumerator GetSelectedObjects()
        {
            return Model.Objects(true, "The host has nothing selected.");
        }
    }
}

namespace Tekla.Structures.Model.Operations
{
    public static class Operation
    {
        /// <summary>The host's prompt line: the text goes to standard output.</summary>
        public static void DisplayPrompt(string text)
        {
            Console.WriteLine(text);
        }
    }
}
