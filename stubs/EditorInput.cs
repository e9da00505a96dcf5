// Stand-in for the CAD host's EditorInput API: prompts asked and answered on the host's console.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus { OK = 5100, Error = -5001, Cancel, None }

    public class PromptKeywordOptions
    {
        public PromptKeywordOptions(string messageAndKeywords) { Message = messageAndKeywords; }
        public string Message { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();
        public bool AllowNone { get; set; }
    }

    public class KeywordCollection
    {
        internal readonly List<string> Names = new List<string>();
        public void Add(string globalName) => Names.Add(globalName);
    }

    public class PromptResult
    {
        internal PromptResult(PromptStatus status, string stringResult) { Status = status; StringResult = stringResult; }
        public PromptStatus Status { get; }
        public string StringResult { get; }
    }

    public class PromptSelectionOptions
    {
        public string MessageForAdding { get; set; }
    }

    public class PromptSelectionResult
    {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value) { Status = status; Value = value; }
        public PromptStatus Status { get; }
        public SelectionSet Value { get; }
    }

    public class SelectionFilter
    {
        internal readonly TypedValue[] Values;
        public SelectionFilter(TypedValue[] value) { Values = value; }
    }

    public class SelectionSet : IEnumerable
    {
        readonly List<SelectedObject> objects;
        internal SelectionSet(List<SelectedObject> objects) { this.objects = objects; }
        public int Count => objects.Count;
        public IEnumerator GetEnumerator() => objects.GetEnumerator();
    }

    public class SelectedObject
    {
        internal SelectedObject(ObjectId id) { ObjectId = id; }
        public ObjectId ObjectId { get; }
    }

    public class Editor
    {
        readonly Database database;
        readonly TextReader input;
        readonly TextWriter output;

        internal Editor(Database database, TextReader input, TextWriter output) { this.database = database; this.input = input; this.output = output; }

        /// <summary>The world system.</summary>
        public Matrix3d CurrentUserCoordinateSystem => Matrix3d.Identity;

        public void WriteMessage(string message) => output.Write(message);

        /// <summary>A keyword in any case, or an empty line where allowed; anything else is asked again.</summary>
        public PromptResult GetKeywords(PromptKeywordOptions options)
        {
            while (true)
            {
                output.Write(options.Message);
                string line = input.ReadLine()?.Trim();
                if (line == null) return new PromptResult(PromptStatus.Cancel, null);
                if (line == "" && options.AllowNone) return new PromptResult(PromptStatus.None, "");
                // Only a whole keyword in any case matches here. AutoCAD also accepts a keyword's
                // abbreviation.
                string keyword = options.Keywords.Names.Find(k => k.Equals(line, StringComparison.OrdinalIgnoreCase));
                if (keyword != null) return new PromptResult(PromptStatus.OK, keyword);
            }
        }

        public PromptSelectionResult GetSelection() => GetSelection(new PromptSelectionOptions { MessageForAdding = "\nSelect objects: " }, null);

        /// <summary>"all" or entity numbers; the filter's group 0 names the entity types kept. An empty pick is an error.</summary>
        public PromptSelectionResult GetSelection(PromptSelectionOptions options, SelectionFilter filter)
        {
            output.Write(options.MessageForAdding);
            string line = input.ReadLine();
            if (line == null) return new PromptSelectionResult(PromptStatus.Cancel, null);
            string[] words = line.ToLowerInvariant().Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            string[] types = filter?.Values.Where(v => v.TypeCode == 0).SelectMany(v => v.Value.ToString().ToUpperInvariant().Split(',')).ToArray();
            return Result(database.Model.Entities.Where((id, i) => (words.Contains("all") || words.Contains((i + 1).ToString()))
                && (types == null || types.Contains(database[id].GetType().Name.ToUpperInvariant()))));
        }

        /// <summary>Every entity that lies in or crosses the rectangle, its corners in any order.</summary>
        public PromptSelectionResult SelectCrossingWindow(Point3d pt1, Point3d pt2)
        {
            double x0 = Math.Min(pt1.X, pt2.X), y0 = Math.Min(pt1.Y, pt2.Y), x1 = Math.Max(pt1.X, pt2.X), y1 = Math.Max(pt1.Y, pt2.Y);
            // Every entity in the drawing is tested here. AutoCAD's crossing window finds only
            // objects visible in the current view.
            return Result(database.Model.Entities.Where(id => ((Entity)database[id]).Crosses(x0, y0, x1, y1)));
        }

        static PromptSelectionResult Result(IEnumerable<ObjectId> ids)
        {
            List<SelectedObject> picked = ids.Select(id => new SelectedObject(id)).ToList();
            return picked.Count == 0 ? new PromptSelectionResult(PromptStatus.Error, null) : new PromptSelectionResult(PromptStatus.OK, new SelectionSet(picked));
        }
    }
}
