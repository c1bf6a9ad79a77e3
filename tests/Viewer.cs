/*
 * Open lays out files and shows a live form; the extension methods read private controls by
 * reflection and list stat names in grid or list order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ProfileStatsViewer.Tests
{
    /// <summary>
    /// Lays out the stand-in x: drive as stubs/run does, beside the test's exe, and opens the form as Program does.
    /// </summary>
    static class Viewer
    {
        public static ProfileStatsViewer Open()
        {
            var dir = Application.StartupPath;
            // Relative paths then resolve against the exe folder.
            Environment.CurrentDirectory = dir;
            var drive = Path.Combine(dir, "stubs", "x");
            File.Copy(Path.Combine(dir, "stubs", "StatsSetupXmlPaths.txt"), Path.Combine(dir, "StatsSetupXmlPaths.txt"), true);
            foreach (var file in Directory.GetFiles(drive, "*", SearchOption.AllDirectories))
            {
                // Maps stubs/x/a/b onto x:\a\b; overwriting resets any file an earlier test
                // changed.
                File.Copy(file, @"x:\" + file.Substring(drive.Length + 1).Replace('/', '\\'), true);
            }
            var form = new ProfileStatsViewer();
            form.Show();
            // Pumps pending window messages so the shown form finishes its startup work before
            // assertions run.
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(this ProfileStatsViewer form, string field)
        {
            // GetField returns null for an unknown field name, so a misspelled name throws
            // NullReferenceException here.
            return (T)typeof(ProfileStatsViewer).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static DataGridView Grid(this ProfileStatsViewer form)
        {
            return form.Get<DataGridView>("dataGridView1");
        }

        public static string[] Names(this ProfileStatsViewer form)
        {
            // Rows come in display order, reflecting the current filter and sort.
            return form.Grid().Rows.Cast<DataGridViewRow>().Select(r => ((Stat)r.DataBoundItem).Name).ToArray();
        }

        public static string[] Names(this IEnumerable<Stat> stats)
        {
            return stats.Select(s => s.Name).ToArray();
        }
    }
}
