// Stand-in for the CAD host's ApplicationServices API: the open drawing, system variables and modal dialogs.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public static class Application
    {
        // The host's own starting values.
        static readonly Dictionary<string, object> systemVariables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "osmode", 4133 }, { "cmdecho", 1 } };

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        /// <summary>
        /// Only osmode and cmdecho are known here, so reading any other name throws
        /// KeyNotFoundException; AutoCAD has many system variables.
        /// </summary>
        public static object GetSystemVariable(string name) => systemVariables[name];

        public static void SetSystemVariable(string name, object value) => systemVariables[name] = value;

        public static DialogResult ShowModalDialog(Form formToShow) => formToShow.ShowDialog();
    }

    public class DocumentCollection
    {
        public Document MdiActiveDocument { get; internal set; }
    }

    public class Document
    {
        internal Document(Database database, Editor editor) { Database = database; Editor = editor; }
        public Database Database { get; }
        public Editor Editor { get; }
        public TransactionManager TransactionManager => Database.TransactionManager;
    }
}
