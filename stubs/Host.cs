// Stand-in for the CAD host program: it loads the plug-in named on its command line, registers its commands,
// opens the drawing named there, runs the commands typed on standard input and prints the drawing at the end.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Runtime;

namespace cadhost
{
    public static class Host
    {
        // usage: mono cadhost.exe plugin.dll drawing.txt < typed lines
        public static void Main(string[] args)
        {
            Console.InputEncoding = Console.OutputEncoding = new UTF8Encoding(false);
            using (StreamReader drawing = File.OpenText(args[1])) Run(Load(args[0]), drawing, Console.In, Console.Out);
        }

        /// <summary>The commands of the classes that the assembly's CommandClass attributes name, by global name in any case.</summary>
        public static Dictionary<string, MethodInfo> Load(string pluginPath)
        {
            var commands = new Dictionary<string, MethodInfo>(StringComparer.OrdinalIgnoreCase);
            foreach (CommandClassAttribute commandClass in Assembly.LoadFrom(pluginPath).GetCustomAttributes<CommandClassAttribute>())
                foreach (MethodInfo method in commandClass.Type.GetMethods())
                    foreach (CommandMethodAttribute command in method.GetCustomAttributes<CommandMethodAttribute>())
                        commands[command.GlobalName] = method;
            return commands;
        }

        /// <summary>Each typed line names a command, whose prompts take the lines after it.</summary>
        public static void Run(Dictionary<string, MethodInfo> commands, TextReader drawing, TextReader input, TextWriter output)
        {
            Database database = new Database(drawing);
            Application.DocumentManager.MdiActiveDocument = new Document(database, new Editor(database, input, output));
            output.Write("\nCommand: ");
            for (string name; (name = input.ReadLine()?.Trim()) != null; output.Write("\nCommand: "))
            {
                if (commands.TryGetValue(name, out MethodInfo command)) command.Invoke(null, null);
                else if (name != "") output.Write("Unknown command \"" + name + "\".");
            }
            output.WriteLine();
            database.Write(output);
        }
    }
}
