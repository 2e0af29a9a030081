/*
 * Drives the real window end to end through FormDriver. Most tests write input files under the
 * driver's folder, set the folder fields and click a menu item or button. They then check the
 * boxes it shows and the files, clipboard text or opener call it produces. Output files are
 * compared after Read folds white space, so indentation and line breaks do not matter.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace MapToMapConverter.Tests
{
    /// <summary>One test for each thing the window does, driven through the real window.</summary>
    public class JobTests
    {
        /// <summary>
        /// Each row gives the old province id, then its new ids. So 10 splits into 100 and 101, and
        /// the empty fields after 140 leave 14 with the single new id 140.
        /// </summary>
        const string Provinces = "10;100;101\n11;110\n12;120\n13;130\n14;140;;\n20;200\n";

        /// <summary>
        /// Writes the four tables a conversion reads: leader 5 becomes 55, minister 7 becomes 77,
        /// and each unit model row maps a type and model to a new type and model. Gives the tables
        /// folder, the folder of the last file written.
        /// </summary>
        internal static string Tables(FormDriver d)
        {
            d.Write("tables/mmc_leaders.csv", "5;55\n");
            d.Write("tables/mmc_ministers.csv", "7;77\n");
            d.Write("tables/mmc_unitmodels.csv", "infantry;2;infantry;5\nartillery;1;artillery;3\n");
            return d.Write("tables/mmc_provinces.csv", Provinces);
        }

        /// <summary>
        /// Folds each run of white space to one space, so asserts compare tokens rather than
        /// indentation and line breaks.
        /// </summary>
        static string Read(string path) { return Regex.Replace(File.ReadAllText(path), @"\s+", " ").Trim(); }

        [Fact]
        public void StartShowsMenusAndImageButtons()
        {
            using (FormDriver d = new FormDriver())
            {
                // The menu bar must hold exactly these five top-level items, in this order.
                Assert.Equal(new[] { "Process", "Mode", "Scope", "Options", "Help" },
                    d.Get<MenuStrip>("menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text));
                foreach (string b in new[] { "buttonHelp1", "buttonHelp2", "buttonHelp3", "buttonSourceBrowse", "buttonDestinationBrowse", "buttonIDConversionBrowse" })
                    Assert.NotNull(d.Get<Button>(b).Image);
            }
        }

        [Fact]
        public void FoldersAreReadAtStartAndWrittenOnExit()
        {
            // The window reads its folders from mmc_config.txt beside the executable, one per
            // line, in the order tables, source, destination. The finally removes the file so
            // later tests start without it.
            string config = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "mmc_config.txt");
            File.WriteAllLines(config, new[] { "/t", "/s", "/d" });
            try
            {
                using (FormDriver d = new FormDriver())
                {
                    Assert.Equal("/t", d.Get<TextBox>("textTablesPath").Text);
                    Assert.Equal("/s", d.Get<TextBox>("textSource").Text);
                    Assert.Equal("/d", d.Get<TextBox>("textDestination").Text);
                    d.Get<TextBox>("textSource").Text = "/new";
                    d.Click("exitToolStripMenuItem");
                    // Exit may dispose the window or only hide it; both count as closed, and
                    // FormDriver.Dispose skips disposing a second time.
                    Assert.True(d.Form.IsDisposed || !d.Form.Visible);
                }
                // Read after the driver is gone, the file holds the three fields with only the
                // edited source changed.
                Assert.Equal(new[] { "/t", "/new", "/d" }, File.ReadAllLines(config));
            }
            finally { File.Delete(config); }
        }

        [Fact]
        public void BrowseButtonPutsTheChosenFolderInItsField()
        {
            using (FormDriver d = new FormDriver())
            {
                FolderBrowserDialog dialog = d.Get<FolderBrowserDialog>("folderBrowser");
                // The dialog opens with this path chosen, and the answer clicks its private
                // okButton so it closes as if accepted.
                dialog.SelectedPath = d.Dir;
                d.Click("buttonSourceBrowse", box => ((Button)typeof(FolderBrowserDialog).GetField("okButton",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog)).PerformClick());
                Assert.Equal(d.Dir, d.Get<TextBox>("textSource").Text);
            }
        }

        [Fact]
        public void HelpButtonShowsItsMessage()
        {
            using (FormDriver d = new FormDriver())
                Assert.Contains("Choose a folder where vanilla scenario is stored", Assert.Single(d.Click("buttonHelp2")));
        }

        [Fact]
        public void ModeKeepsExactlyOneChecked()
        {
            using (FormDriver d = new FormDriver())
            {
                // Each mode item unchecks the other when clicked, so the two act as a radio pair.
                d.Click("menuAI");
                Assert.True(d.Get<ToolStripMenuItem>("menuAI").Checked);
                Assert.False(d.Get<ToolStripMenuItem>("menuScenario").Checked);
                d.Click("menuScenario");
                Assert.True(d.Get<ToolStripMenuItem>("menuScenario").Checked);
                Assert.False(d.Get<ToolStripMenuItem>("menuAI").Checked);
            }
        }

        [Fact]
        public void ConvertScenarioRewritesEveryCountry()
        {
            using (FormDriver d = new FormDriver())
            {
                // Traced through Tables: capital 10 becomes 100, and national 11 10 14 become 110,
                // 100 101 and 140, sorted to 100 101 110 140. Owned 11 10 11 drops the repeated
                // 11, and leader 5 and minister 7 become 55 and 77. The Infantry model 2 division
                // and artillery brigade model 1 take models 5 and 3. The naval unit at 99, which
                // no row maps, is expected to be gone.
                d.Write("src/GER.txt", @"# Germany
country = {
	tag = GER
	capital = 10
	nationalprovinces = { 11 10 14 }
	ownedprovinces = { 11 10 11 }
	controlledprovinces = { 10 11 }
	techapps = { 1010 1020 }
	inventions = { 5 }
	dormant_leaders = { 5 }
	headofstate = { type = 1 id = 7 }
	province = { id = 12 name = ""Berlin area"" }
	landunit = {
		name = ""1. Armee"" location = 11 leader = 5
		division = { id = { type = 1 id = 2 } type = Infantry model = 2 extra = artillery brigade_model = 1 }
	}
	navalunit = { location = 99 }
}");
                // ITA also lists old province 10, GER's capital, yet its owned list is expected as
                // 130 200 only. Its land unit at 10 is expected at 200, its converted capital.
                string source = d.Write("src/ITA.txt", "country={tag=ITA capital=20 ownedprovinces={10 20 13} controlledprovinces={13 20} landunit={location=10}}");
                d.Folders(Tables(d), source, Path.Combine(d.Dir, "out"));

                // The only box is the success message, with an empty caption.
                Assert.Equal(new[] { ": Conversion finished successfully." }, d.Click("convertToolStripMenuItem"));

                // Each source file gives an output of the same name with the .inc extension in the
                // destination folder.
                string ger = Read(Path.Combine(d.Dir, "out", "GER.inc"));
                Assert.Contains("capital = 100", ger);
                Assert.Contains("nationalprovinces = { 100 101 110 140 }", ger);
                Assert.Contains("ownedprovinces = { 100 101 110 }", ger);
                Assert.Contains("controlledprovinces = { 100 101 110 }", ger);
                // Tech lists are emptied rather than converted.
                Assert.Contains("techapps = { } inventions = { }", ger);
                Assert.Contains("dormant_leaders = { 55 } headofstate = { type = 1 id = 77 }", ger);
                Assert.Contains("province = { id = 120 name = \"Berlin area\" }", ger);
                Assert.Contains("location = 110 leader = 55", ger);
                Assert.Contains("type = infantry model = 5 extra = artillery brigade_model = 3", ger);
                Assert.DoesNotContain("navalunit", ger);

                string ita = Read(Path.Combine(d.Dir, "out", "ITA.inc"));
                Assert.Contains("capital = 200 ownedprovinces = { 130 200 }", ita);
                Assert.Contains("landunit = { location = 200 }", ita);

                // Clearing checkProvinces and converting over the existing out folder must still
                // succeed and still convert the unit's location and leader.
                d.Check("checkProvinces", false);
                Assert.Equal(new[] { ": Conversion finished successfully." }, d.Click("convertToolStripMenuItem"));
                Assert.Contains("location = 110 leader = 55", Read(Path.Combine(d.Dir, "out", "GER.inc")));
            }
        }

        [Fact]
        public void ConvertAIRewritesProvinceTargetsAndErasesTechs()
        {
            using (FormDriver d = new FormDriver())
            {
                // Traced through the province table, each target attribute named by an old
                // province repeats for every new id with the same value, so 10 = 50 gives 100 = 50
                // and 101 = 50. AA_provs 10 11 gives 100 101 110, and the lone 13 under
                // province_priorities becomes 130 = 13. Core and technology are emptied.
                string source = d.Write("ai/GER.txt", @"target = { 10 = 50 20 = 30 }
AA_provs = { 10 11 }
nuclear_reactor_prov = 12
garrison = { province_priorities = { 13 } }
naval_base = { base = { 20 } }
core = { 11 }
technology = { prioritized = { infantry = 3 } }");
                d.Folders(Tables(d), source, Path.Combine(d.Dir, "out"));
                // Selecting AI mode makes the same convert item produce GER.ai from GER.txt.
                d.Click("menuAI");

                Assert.Equal(new[] { ": Conversion finished successfully." }, d.Click("convertToolStripMenuItem"));

                Assert.Equal("target = { 100 = 50 101 = 50 200 = 30 } AA_provs = { 100 101 110 } nuclear_reactor_prov = 120 " +
                    "garrison = { province_priorities = { 130 = 13 } } naval_base = { base = { 200 } } core = { } technology = { }",
                    Read(Path.Combine(d.Dir, "out", "GER.ai")));
            }
        }

        [Fact]
        public void OwnershipTableGoesToTheClipboardByAscendingId()
        {
            using (FormDriver d = new FormDriver())
            {
                // No tables or destination are set, since this job reads only the source folder;
                // the files hold no tag, so each country comes from its file name.
                d.Write("src/GER.txt", "capital = 12 ownedprovinces = { 12 3 }");
                d.Folders("", d.Write("src/ITA.txt", "capital = 7 ownedprovinces = { 40 }"), "");

                Assert.Equal(new[] { ": Output copied to clipboard." }, d.Click("menGetProvinceOwnershipTable"));
                // Each owned province gives one tab-separated row: id, owner, then the owner again
                // only where it is that country's capital, so 12 shows GER twice. Rows follow
                // numeric order, 3 before 12, and ITA's capital 7, which no country owns, gives no
                // row.
                Assert.Equal("3\tGER\t\r\n12\tGER\tGER\r\n40\tITA\t\r\n", Clipboard.GetText());
            }
        }

        [Fact]
        public void ValidateReportsSuccessOrTheFirstParseError()
        {
            using (FormDriver d = new FormDriver())
            {
                // The source field holds a valid file and the destination field a broken one, and
                // each validate item checks its own field.
                d.Folders("", d.Write("good/GER.txt", "a = { b = 1 }"), d.Write("bad/ITA.txt", "a = 1\nb = { c = 2\n"));

                Assert.Equal(new[] { "Information: Validation successful." }, d.Click("validateSourceToolStripMenuItem"));
                Assert.Equal(new[] { "Error during validation phase: Block not closed by the end of the file in file " +
                    Path.Combine(d.Dir, "bad", "ITA.txt") + "; Coords: 2:1; Line: b = { c = 2" },
                    d.Click("validateDestinationToolStripMenuItem"));
            }
        }

        [Fact]
        public void ReadmeGoesToTheDesktopOpenerOrShowsAnError()
        {
            using (FormDriver d = new FormDriver())
            {
                // A script named xdg-open, put first on PATH, records its working directory and
                // arguments. It writes a temporary file and then renames it, so the poll below
                // never reads a half-written log.
                string opener = d.Write("bin/xdg-open", "#!/bin/sh\n{ pwd; echo \"$@\"; } > \"$0.tmp\" && mv \"$0.tmp\" \"$0.log\"\n");
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(opener, "xdg-open")).WaitForExit();
                string path = Environment.GetEnvironmentVariable("PATH"), cwd = Environment.CurrentDirectory;
                Environment.SetEnvironmentVariable("PATH", opener + ":" + path);
                try
                {
                    Environment.CurrentDirectory = d.Dir;
                    // With no Readme.txt in the current directory, the item shows an error box.
                    Assert.Equal(new[] { "Error: Error reading readme file." }, d.Click("readmeToolStripMenuItem"));

                    d.Write("Readme.txt", "help");
                    // Once the file exists no box appears, and the opener is started from the
                    // current directory with the bare file name.
                    Assert.Empty(d.Click("readmeToolStripMenuItem"));
                    string log = Path.Combine(opener, "xdg-open.log");
                    // Polls up to 100 times at 50 ms, five seconds in all, since the opener runs
                    // as a separate process.
                    for (int i = 0; i < 100 && !File.Exists(log); i++) System.Threading.Thread.Sleep(50);
                    Assert.Equal(new[] { d.Dir, "Readme.txt" }, File.ReadAllLines(log));
                }
                finally
                {
                    // PATH and the current directory are process-wide, so both are restored even
                    // when an assert fails.
                    Environment.CurrentDirectory = cwd;
                    Environment.SetEnvironmentVariable("PATH", path);
                }
            }
        }
    }
}
