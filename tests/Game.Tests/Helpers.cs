using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using Xunit;

// The game keeps its state in singletons and in the engine stand-in, as Unity does, so the
// tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Helpers
{
    public static XmlElement Xml(string text)
    {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(text);
        return doc.DocumentElement;
    }

    // Loads each sheet element under the root into the data-sheet singleton, after clearing it.
    public static DataSheet LoadSheets(string xml)
    {
        DataSheet sheet = SingletonFactory<DataSheet>.Ins();
        sheet.ClearParsedDataSheet();
        foreach (XmlNode node in Xml(xml).ChildNodes)
        {
            sheet.ParseDataSheet(node);
        }
        return sheet;
    }

    // The server stand-in's shipped data with a test's changes.
    public static string ServerData(Action<XmlElement> change)
    {
        XmlDocument doc = new XmlDocument();
        doc.Load(GameServer.DataPath);
        change(doc.DocumentElement);
        return doc.OuterXml;
    }

    // Runs frames until the condition holds (the server stand-in answers from its own threads).
    public static bool RunUntil(Func<bool> condition, int maxMilliseconds = 5000)
    {
        System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
        while (!condition())
        {
            if (watch.ElapsedMilliseconds > maxMilliseconds) return false;
            Engine.Frame();
            System.Threading.Thread.Sleep(2);
        }
        return true;
    }

    // The warnings and errors logged while the action runs.
    public static List<string> Logged(System.Action action)
    {
        List<string> lines = new List<string>();
        Action<LogType, string> listener = (type, text) => { if (type != LogType.Log) lines.Add(text); };
        Debug.Logged += listener;
        try { action(); }
        finally { Debug.Logged -= listener; }
        return lines;
    }
}
