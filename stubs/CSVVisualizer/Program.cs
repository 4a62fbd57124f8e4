// Stand-in for the CSV viewer that the dashboard's "View in Visualizer" starts with an exported
// CSV file: it reads the file and prints its name and how many readings and sensors it holds.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

static class Program
{
    static int Main(string[] args)
    {
        if (args.Length == 0 || !File.Exists(args[0]))
        {
            Console.WriteLine("CSVVisualizer: no such file: " + (args.Length == 0 ? "(none)" : args[0]));
            return 1;
        }
        var lines = File.ReadAllLines(args[0]).Where(l => l.Length > 0).ToList();
        if (lines.Count == 0)
        {
            Console.WriteLine("CSVVisualizer: " + Path.GetFileName(args[0]) + ": empty file");
            return 1;
        }
        char delimiter = new[] { ',', ';', '\t' }.OrderByDescending(c => lines[0].Count(x => x == c)).First();
        var header = Split(lines[0], delimiter);
        int nameColumn = header.IndexOf("SensorName");
        var sensors = new HashSet<string>(lines.Skip(1).Select(l => Split(l, delimiter)).Where(f => nameColumn >= 0 && f.Count > nameColumn).Select(f => f[nameColumn]));
        Console.WriteLine("CSVVisualizer: " + Path.GetFileName(args[0]) + ": " + (lines.Count - 1) + " rows, " + sensors.Count + " sensors (" + string.Join(", ", sensors) + ")");
        return 0;
    }

    static List<string> Split(string line, char delimiter)
    {
        var fields = new List<string>();
        var field = new StringBuilder();
        bool quoted = false;
        for (int i = 0; i < line.Length; i++)
        {
            char c = line[i];
            if (c == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"') { field.Append('"'); i++; }
            else if (c == '"') quoted = !quoted;
            else if (c == delimiter && !quoted) { fields.Add(field.ToString()); field.Clear(); }
            else field.Append(c);
        }
        fields.Add(field.ToString());
        return fields;
    }
}
