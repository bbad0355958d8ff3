/*
 * Runs NonExecutableUpdate.Execute on fresh temp folders. It checks that Execute copies the
 * payload's Layouts and Temps files into the program folder, writes a check file, keeps a file
 * already there and empties the user's layouts folder. It also checks that a second run keeps the
 * user's edits. Execute reads its target folders from private static fields, so the test sets them
 * through reflection before calling it.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;
using Update = TALRANIA.Net.NonExecutableUpdate.NonExecutableUpdate;

namespace TALRANIA.Tests
{
    // TALRANIA.Net.NonExecutableUpdate: what Program.makeSureFileExitst has it do at every start.
    public class NonExecutableUpdateTests
    {
        /// <summary>
        /// Climbs five folders up from the test's output folder to the update project's Payload
        /// folder, where the expected file contents are read.
        /// </summary>
        private static readonly string Payload = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "TALRANIA.Net.NonExecutableUpdate", "Payload");

        private static string NewFolder()
        {
            // The GUID in "N" form has no hyphens and differs on each call, so no two tests share
            // a folder.
            string folder = Path.Combine(Path.GetTempPath(), "update-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void ExecuteUnpacksOnceAndEmptiesTheUsersLayouts()
        {
            // The layouts folder ends in a separator because file names are appended to it by
            // plain concatenation, as with the default path.
            string exe = NewFolder(), userLayouts = NewFolder() + Path.DirectorySeparatorChar;
            FieldInfo layoutsPath = typeof(Update).GetField("LayoutsPath", BindingFlags.NonPublic | BindingFlags.Static);
            string programsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/OnlineTrading/iTrade/Layouts/";
            // Checks the default first: the Personal folder plus OnlineTrading/iTrade/Layouts,
            // with separators made native.
            Assert.Equal(programsFolder.Replace('/', Path.DirectorySeparatorChar), layoutsPath.GetValue(null));
            layoutsPath.SetValue(null, userLayouts);
            // Execute also deletes the user's same-named Temps files (saved workspaces): not the real ones.
            typeof(Update).GetField("TempsPath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, NewFolder() + Path.DirectorySeparatorChar);
            File.WriteAllText(userLayouts + "AllOrder.gxl", "stale");
            // Execute must leave this existing file as it is, which is checked after the run.
            File.WriteAllText(Path.Combine(exe, "HtmlAgilityPack.dll"), "mine");

            Update.Execute(exe);

            Assert.Equal(File.ReadAllText(Path.Combine(Payload, "Layouts", "AllOrder.gxl")), File.ReadAllText(Path.Combine(exe, "AllOrder.gxl")));
            Assert.Equal(File.ReadAllText(Path.Combine(Payload, "Temps", "Stock.XML")), File.ReadAllText(Path.Combine(exe, "Stock.XML")));
            Assert.True(File.Exists(Path.Combine(exe, "NonExecutablesUpdateCheck.txt")));
            Assert.Equal("mine", File.ReadAllText(Path.Combine(exe, "HtmlAgilityPack.dll")));
            Assert.Empty(Directory.GetFiles(userLayouts));

            // The second Execute must not overwrite this edit, so the payload is unpacked once per
            // folder.
            File.WriteAllText(Path.Combine(exe, "AllOrder.gxl"), "edited");
            Update.Execute(exe);
            Assert.Equal("edited", File.ReadAllText(Path.Combine(exe, "AllOrder.gxl")));
        }
    }
}
