/*
 * Converts a folder of country files from one set of province, leader, minister and unit-model
 * numbers to another, driven by CSV conversion tables, and writes the results to a destination
 * folder. The three folder paths are restored from mmc_config.txt beside the executable when the
 * form loads and saved back when it closes. Convert checks the tables and the source folder,
 * parses every source file into a Country through the EE library, then hands the array to
 * ConvertScenario or ConvertAI according to the Mode menu; the Scope and Options check items
 * decide which passes run. ConvertScenario keeps per-run arrays indexed by new province ID that
 * fill up country by country, so the results depend on the order of the source files. Validate
 * re-parses a folder to prove the output can be read back, and the ownership-table command builds
 * a tab-separated province list from the source and puts it on the clipboard.
 */
using EE;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

namespace MapToMapConverter
{
    public partial class winMMC : Form
    {
        /// <summary>
        /// Builds the controls and wires every menu, button and form event handler used below, so
        /// the handlers only run after this call.
        /// </summary>
        public winMMC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closing the form raises FormClosed, so exiting through this item also saves the folder
        /// paths to mmc_config.txt.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void readmeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Readme.txt is a relative path, so File.Exists and the process start look for it in
            // the current working directory, not beside the executable as the config file is. Any
            // failure in either branch ends in the same error box.
            try
            {
                // Mono's shell execute starts no opener, so there the desktop's opener gets the
                // file itself, and a missing file fails as it does on Windows.
                if (Type.GetType("Mono.Runtime") == null)
                    System.Diagnostics.Process.Start("Readme.txt");
                else if (System.IO.File.Exists("Readme.txt"))
                    System.Diagnostics.Process.Start("xdg-open", "Readme.txt");
                else
                    throw new FileNotFoundException();
            }
            catch
            {
                MessageBox.Show("Error reading readme file.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs a whole conversion from the current text-box values. The paths are read once here,
        /// so edits made while it runs have no effect.
        /// </summary>
        private void convertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string SourceDirectory      = textSource.Text;
            string DestinationDirectory = textDestination.Text;
            string TablesDirectory      = textTablesPath.Text;

            //check if conversion tables do exist
            if (!System.IO.File.Exists(Path.Combine(TablesDirectory, "mmc_provinces.csv")))
            {
                // The tables are checked in a fixed order: provinces, leaders, ministers, unit
                // models. The first missing one stops the run before any file is read or written.
                // AI mode later reads only the province table, but all four must still exist.
                MessageBox.Show("No province id conversion table found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!System.IO.File.Exists(Path.Combine(TablesDirectory, "mmc_leaders.csv")))
            {
                MessageBox.Show("No leaders id conversion table found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!System.IO.File.Exists(Path.Combine(TablesDirectory, "mmc_ministers.csv")))
            {
                MessageBox.Show("No ministers id conversion table found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!System.IO.File.Exists(Path.Combine(TablesDirectory, "mmc_unitmodels.csv")))
            {
                MessageBox.Show("No unit models conversion table found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //check if source directory exists
            if (!Directory.Exists(SourceDirectory))
            {
                MessageBox.Show("Source directory doesn't exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //create destination if it doesn't exist
            if (!Directory.Exists(DestinationDirectory))
            {
                // The destination is created before the source is parsed, so it exists even when a
                // parse error later aborts the run.
                Directory.CreateDirectory(DestinationDirectory);
            }

            // Takes every file at the top level of the source folder whatever its extension;
            // subfolders are not searched.
            string[] files = Directory.GetFiles(SourceDirectory);

            // Index i of containers, countries and files refers to the same file throughout. The
            // country index is also what MajorList and ControllerList store.
            Container[] containers = new Container[files.Length];
            Country[] countries = new Country[files.Length];

            try
            {
                for (int i = 0; i < files.Length; i++)
                {
                    // Each file becomes one Country whose tag is its file name without extension.
                    // That tag later names the output file.
                    containers[i] = new EE.File(files[i]).Process();
                    countries[i] = new Country(containers[i], Path.GetFileNameWithoutExtension(files[i]));
                }
            }
            catch (ParseException ex)
            {
                // Only ParseException is caught here. The first file that fails to parse ends the
                // whole run before any conversion or output, so the destination gets no new files.
                MessageBox.Show(
                    String.Format("{0} in file {1}; Coords: {2}; Line: {3}", ex.Message, ex.File, ex.Coords, ex.Line),
                    "Error during conversion phase",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            //check scenario or AI
            if(menuScenario.Checked)
                ConvertScenario(DestinationDirectory, TablesDirectory, countries);
            else
                ConvertAI(DestinationDirectory, TablesDirectory, countries);
        }

        /// <summary>
        /// Rewrites scenario countries in place, one country at a time, through up to eight passes
        /// gated by the Scope and Options items, then writes every country and optionally validates
        /// the output. The four tables are loaded first, so a bad table stops the run before any
        /// country is touched.
        /// </summary>
        private void ConvertScenario(string destinationDir, string tablesDir, Country[] Countries)
        {
            //make a singular main list
            string[] MajorList = new string[10000];
            // MajorList and ControllerList are indexed by new province ID and hold the index of
            // the first country that claimed that province as a string; null means unclaimed. Each
            // new ID is parsed with Int32.Parse and used directly as an index, so it must be an
            // integer from 0 to 9999. MajorCapital holds each country's converted capital, indexed
            // like Countries.
            string[] ControllerList = new string[10000];
            string[] MajorCapital = new string[Countries.Length];
            
            //parse province conversion table
            ProvinceConversion provinceConversion;
            // Each table read is wrapped in a bare catch, so a missing file, a locked file or a
            // constructor failure all show the same message and return before any country is
            // changed.
            try { provinceConversion  = new ProvinceConversion(System.IO.File.ReadAllLines(Path.Combine(tablesDir, "mmc_provinces.csv"))); }
            catch { MessageBox.Show("Error reading province ID conversion table. Check if the file is not in use by Excel.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

            //parse leaders conversion table
            LeaderConversion leaderConversion;
            try { leaderConversion    = new LeaderConversion(System.IO.File.ReadAllLines(Path.Combine(tablesDir, "mmc_leaders.csv"))); }
            catch { MessageBox.Show("Error reading leaders ID conversion table. Check if the file is not in use by Excel.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            
            //parse ministers conversion table
            MinisterConversion ministerConversion;
            try { ministerConversion  = new MinisterConversion(System.IO.File.ReadAllLines(Path.Combine(tablesDir, "mmc_ministers.csv"))); }
            catch { MessageBox.Show("Error reading ministers ID conversion table. Check if the file is not in use by Excel.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

            //parse unit model conversion table
            UnitModelConversion unitModelConversion;
            try { unitModelConversion = new UnitModelConversion(System.IO.File.ReadAllLines(Path.Combine(tablesDir, "mmc_unitmodels.csv"))); }
            catch { MessageBox.Show("Error reading unit models conversion table. Check if the file is not in use by Excel.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }

            //loop through countries
            for (int x = 0; x < Countries.Length; x++)
            {
                string newId = "";

                // All passes below walk this one list by index, and each pass checks a node's kind
                // and its parent names to decide what to rewrite.
                List<Entity> nodes = Countries[x].Subnodes.List();

                if (checkProvinces.Checked)
                {
                    //first pass - find capital and populate capital id array
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        // The capital takes only the first new ID its old province maps to (index
                        // 0). If a country has several capital attributes, the last one converted
                        // is what MajorCapital keeps.
                        if (nodes[i].IsAttribute("capital"))
                        {
                            nodes[i].Value = provinceConversion.GetNewProvinceID(nodes[i].Value, 0);
                            MajorCapital[x] = nodes[i].Value;
                        }
                    }

                    //second pass - expand provinces and fill in the main list
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        // Each old national-province entry is replaced by one entry per new ID it
                        // maps to, added to the same parent; for example, old 5 mapping to 812 and
                        // 813 yields two entries. No first-claim check applies here, so two old
                        // IDs that map to the same new ID can leave repeats, which the seventh
                        // pass removes.
                        if (nodes[i].IsEntry() && nodes[i].HasAParent("nationalprovinces"))
                        {
                            for (int j = 0; j < provinceConversion.GetNewProvinceIDCount(nodes[i].Value); j++)
                            {
                                nodes[i].Parent.Subnodes.Add(new Entry(provinceConversion.GetNewProvinceID(nodes[i].Value, j)));
                            }
                            nodes[i].Discard();
                        }

                        else if (nodes[i].IsEntry() && nodes[i].HasAParent("ownedprovinces"))
                        {
                            //change the id
                            for (int j = 0; j < provinceConversion.GetNewProvinceIDCount(nodes[i].Value); j++)
                            {
                                //ignore if an entry with the same number already exists
                                newId = provinceConversion.GetNewProvinceID(nodes[i].Value, j);

                                // Owned provinces are first-come: the first country to claim a new
                                // ID gets the entry, and later countries mapping to the same ID
                                // get nothing. For example, if country 0 already claimed 813,
                                // country 1's old entry that maps only to 813 is discarded with no
                                // replacement.
                                if (MajorList[Int32.Parse(newId)] == null)
                                {
                                    nodes[i].Parent.Subnodes.Add(new Entry(newId));
                                    MajorList[Int32.Parse(newId)] = x.ToString();
                                }
                            }
                            nodes[i].Discard();
                        }

                        else if (nodes[i] is Entry && nodes[i].Parent.Name == "controlledprovinces")
                        {
                            //change the id
                            for (int j = 0; j < provinceConversion.GetNewProvinceIDCount(nodes[i].Value); j++)
                            {
                                //ignore if an entry with the same number already exists
                                newId = provinceConversion.GetNewProvinceID(nodes[i].Value, j);

                                // ControllerList works the same way as MajorList but is filled from
                                // controlledprovinces. The fourth pass reads it back to decide
                                // whether a unit may stay in its converted location.
                                if (ControllerList[Int32.Parse(newId)] == null)
                                {
                                    nodes[i].Parent.Subnodes.Add(new Entry(newId));
                                    ControllerList[Int32.Parse(newId)] = x.ToString();
                                }
                            }
                            nodes[i].Discard();
                        }
                    }

                    //third pass - change province ids
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        // Province definition IDs take only the first mapped ID, like the capital,
                        // so a province that splits into several keeps a single definition here.
                        if (nodes[i].IsAttribute("id") && nodes[i].HasAParent("province"))
                        {
                            newId = provinceConversion.GetNewProvinceID(nodes[i].Value, 0);
                            nodes[i].Value = newId;
                        }
                    }
                }

                // With provinces converted, the fourth pass depends on ControllerList and
                // MajorCapital from the provinces passes. This holds for this country and for every
                // earlier country, so the order of passes and of files affects where units end up.
                if (checkOOB.Checked)
                {
                    //fourth pass - change ids in units
                    int v;
                    // Any attribute named location or base is converted, whatever unit type holds
                    // it. When provinces are not converted, the nodes still carry old IDs, and
                    // these are looked up in the table as well.
                    for (v = 0; v < nodes.Count; v++)
                    {
                        if (nodes[v].IsAttribute("location") || nodes[v].IsAttribute("base"))
                        {
                            newId = provinceConversion.GetNewProvinceID(nodes[v].Value, 0);
                            // A null or empty result means the table has no new ID for this
                            // location. It is handled before Int32.Parse, which could not take
                            // either value.
                            if (newId == "" || newId == null)
                            {
                                if (checkDeleteFleetsOnTheSeas.Checked)
                                {
                                    // Discards the whole parent of the location or base attribute,
                                    // so any unit holding an unmapped location is removed, not
                                    // only fleets.
                                    nodes[v].Parent.Discard();
                                }
                                else
                                {
                                    // Marks the unmapped location with a question mark and leaves
                                    // the unit in the output.
                                    nodes[v].Value = "?";
                                }
                            }
                            else
                            {
                                // A unit keeps its converted location when provinces are not
                                // converted, as ControllerList and MajorCapital stay empty then,
                                // or when this country holds that province in ControllerList.
                                // Otherwise it is moved to the capital recorded in the first pass.
                                // For example, if country 2 controls new province 812, a unit
                                // there stays at 812; a unit of country 3 in 812 goes to country
                                // 3's capital.
                                if (!checkProvinces.Checked || ControllerList[Int32.Parse(newId)] == x.ToString())
                                {
                                    nodes[v].Value = newId;
                                }
                                else
                                {
                                    nodes[v].Value = MajorCapital[x];
                                }
                            }
                        }
                    }

                    //if it is a division convert unit model
                    string unittype = "";
                    string model    = "";
                    // For every division, the type/model pair and, if present, the
                    // extra/brigade_model pair are each replaced with the pair the unit-model
                    // table returns: element 0 is the new type and element 1 is the new model.
                    for (v = 0; v < nodes.Count; v++)
                    {
                        if (nodes[v].IsContainer("division"))
                        {
                            //unitmodel - attribute type and model
                            unittype = (nodes[v] as Container).Subnodes.GetAttributeByName("type").Value.ToLower();

                            // A division without a model attribute has no value to dereference;
                            // the catch then looks it up as model "0".
                            try { model = (nodes[v] as Container).Subnodes.GetAttributeByName("model").Value; }
                            catch { model = "0"; }

                            // The type is lower-cased before the lookup, so the table is matched
                            // on lower-case unit types. The written type is whatever element 0
                            // holds.
                            string[] unitmodels = unitModelConversion.GetNewUnitModel(unittype, model);
                            (nodes[v] as Container).Subnodes.GetAttributeByName("type").Value = unitmodels[0];

                            // If the division had no model attribute, setting it throws and the
                            // catch adds a new model attribute with the converted value instead.
                            try { (nodes[v] as Container).Subnodes.GetAttributeByName("model").Value = unitmodels[1]; }
                            catch { (nodes[v] as Container).Subnodes.Add(new EE.Attribute("model", unitmodels[1])); }
                            

                            //brigade - attribute extra and brigade_model
                            if ((nodes[v] as Container).Subnodes.GetAttributeByName("extra") != null)
                            {
                                // The null check above is what decides whether a brigade exists.
                                // Brigade_model follows the same rules as model: "0" when absent,
                                // and added when it cannot be set.
                                unittype = (nodes[v] as Container).Subnodes.GetAttributeByName("extra").Value.ToLower();
                                
                                try { model = (nodes[v] as Container).Subnodes.GetAttributeByName("brigade_model").Value; }
                                catch { model = "0"; }

                                unitmodels = unitModelConversion.GetNewUnitModel(unittype, model);
                                (nodes[v] as Container).Subnodes.GetAttributeByName("extra").Value = unitmodels[0];

                                try { (nodes[v] as Container).Subnodes.GetAttributeByName("brigade_model").Value = unitmodels[1]; }
                                catch { (nodes[v] as Container).Subnodes.Add(new EE.Attribute("brigade_model", unitmodels[1])); }
                            }
                        }
                    }
                }

                // Converts leader and minister IDs through their tables with Convert; people in
                // places other than those listed below keep their old IDs.
                if (checkPeople.Checked)
                {
                    //fifth pass - ids of leaders and ministers
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        if (nodes[i].IsAttribute("leader"))
                        {
                            // Only leader attributes inside landunit, navalunit or airunit
                            // containers are converted. A leader attribute anywhere else is left
                            // unchanged.
                            if (nodes[i].HasAParent("landunit") || nodes[i].HasAParent("navalunit") || nodes[i].HasAParent("airunit"))
                            {
                                nodes[i].Value = leaderConversion.Convert(nodes[i].Value);
                            }
                        }

                        // This check is separate from the one above, not an else branch, so each
                        // node is tested against both rules.
                        if (nodes[i].IsEntry() && nodes[i].HasAParent("dormant_leaders"))
                        {
                            nodes[i].Value = leaderConversion.Convert(nodes[i].Value);
                        }
                    }

                    for (int i = 0; i < nodes.Count; i++)
                    {
                        if (nodes[i].IsAttribute("id"))
                        {
                            // An id attribute is converted through the minister table only under
                            // one of these ten position containers. Id attributes elsewhere, such
                            // as province IDs from the third pass, are not passed through it.
                            if(nodes[i].HasAParent("headofstate")        ||
                                nodes[i].HasAParent("headofgovernment")   ||
                                nodes[i].HasAParent("foreignminister")    ||
                                nodes[i].HasAParent("armamentminister")   ||
                                nodes[i].HasAParent("ministerofsecurity") ||
                                nodes[i].HasAParent("ministerofintelligence") || 
                                nodes[i].HasAParent("chiefofstaff") ||
                                nodes[i].HasAParent("chiefofarmy")  ||
                                nodes[i].HasAParent("chiefofnavy")  ||
                                nodes[i].HasAParent("chiefofair"))
                            {
                                nodes[i].Value = ministerConversion.Convert(nodes[i].Value);
                            }
                        }

                        if (nodes[i].IsEntry() && nodes[i].HasAParent("dormant_ministers"))
                            nodes[i].Value = ministerConversion.Convert(nodes[i].Value);
                    }
                }

                //sixth pass - erase techs
                if (checkTechs.Checked)
                {
                    // Runs when the Techs scope is checked; entries under techapps or inventions
                    // are discarded and nothing is converted.
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        if (nodes[i].IsEntry())
                        {
                            if (nodes[i].HasAParent("techapps") || nodes[i].HasAParent("inventions"))
                            {
                                nodes[i].Discard();
                            }
                        }
                    }
                }

                //seventh pass - erase possible duplicates
                if (checkProvinces.Checked)
                {
                    // Applies RemoveDuplicates to the three province lists that the second pass
                    // expanded. It runs only when provinces were converted, because only that pass
                    // can create repeats.
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        if (nodes[i].IsContainer("nationalprovinces"))
                        {
                            (nodes[i] as Container).Subnodes.RemoveDuplicates();
                        }
                        else if (nodes[i].IsContainer("ownedprovinces"))
                        {
                            (nodes[i] as Container).Subnodes.RemoveDuplicates();
                        }
                        else if (nodes[i].IsContainer("controlledprovinces"))
                        {
                            (nodes[i] as Container).Subnodes.RemoveDuplicates();
                        }
                    }
                }

                //eighth pass - sort province entries
                if (checkSortProvinceEntries.Checked)
                {
                    // Sorting is controlled by its own option and runs even when provinces were
                    // not converted.
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        if (nodes[i].IsContainer("nationalprovinces"))
                        {
                            (nodes[i] as Container).Subnodes.Sort();
                        }
                        else if (nodes[i].IsContainer("ownedprovinces"))
                        {
                            (nodes[i] as Container).Subnodes.Sort();
                        }
                        else if (nodes[i].IsContainer("controlledprovinces"))
                        {
                            (nodes[i] as Container).Subnodes.Sort();
                        }
                    }
                }
            }


            //output converted countries
            for (int i = 0; i < Countries.Length; i++)
            {
                // Writes each country as its tag plus ".inc" in the system's default ANSI
                // encoding, replacing any file of that name. For example, a source file ENG.txt
                // becomes ENG.inc.
                System.IO.File.WriteAllText(Path.Combine(destinationDir, Countries[i].Tag) + ".inc", Countries[i].ConvertToText(), System.Text.Encoding.Default);
            }

            if (checkPerformValidation.Checked)
            {
                // Passing false hides the success box, so only a parse error is reported. It
                // re-reads every file in the destination, including files that were there before
                // this run.
                Validate(destinationDir, false);
            }

            // Validate returns nothing, so this box appears after it whether or not validation
            // reported an error.
            MessageBox.Show("Conversion finished successfully.");
        }

        /// <summary>
        /// Converts AI files and uses only the province table. Of the scope and option items, only
        /// Provinces, Techs and validation after conversion affect this path; Order of Battle,
        /// People, fleet deletion and sorting are not read.
        /// </summary>
        private void ConvertAI(string destinationDir, string tablesDir, Country[] AIs)
        {
            //parse province conversion table
            ProvinceConversion provinceConversion;
            // The province table is the only one loaded here. A read failure returns before any AI
            // file is changed or written.
            try { provinceConversion  = new ProvinceConversion(System.IO.File.ReadAllLines(Path.Combine(tablesDir, "mmc_provinces.csv"))); }
            catch { MessageBox.Show("Error reading province ID conversion table. Check if the file is not in use by Excel.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
            
            //loop through countries
            for (int i = 0; i < AIs.Length; i++)
            {
                List<Entity> nodes = AIs[i].Subnodes.List();

                if (checkProvinces.Checked)
                {
                    //first pass - expand attribute provinces and entries provinces

                    for (int j = 0; j < nodes.Count; j++)
                    {
                        //target attributes
                        if (nodes[j].IsAttribute() && nodes[j].HasAParent("target") && nodes[j].Parent.Depth == 0)
                        {
                            // For target attributes directly under a top-level container, the
                            // attribute name is the province ID. Each new ID gets a copy of the
                            // attribute with the same value, then the original is discarded. For
                            // example, 5 = 10 with 5 mapping to 812 and 813 becomes 812 = 10 and
                            // 813 = 10.
                            for (int k = 0; k < provinceConversion.GetNewProvinceIDCount(nodes[j].Name); k++)
                            {
                                nodes[j].Parent.Subnodes.Add(new EE.Attribute(provinceConversion.GetNewProvinceID(nodes[j].Name, k), nodes[j].Value));
                            }
                            nodes[j].Discard();
                        }

                        //global province entries
                        else if (nodes[j].IsEntry() &&
                                    (nodes[j].HasAParent("AA_provs") ||
                                     nodes[j].HasAParent("coastal_fort_provs") ||
                                     nodes[j].HasAParent("radar_provs") ||
                                     nodes[j].HasAParent("air_base_provs") ||
                                     nodes[j].HasAParent("naval_base_provs") ||
                                     nodes[j].HasAParent("IC_provs")))
                        {
                            // Entries in these six province lists are expanded the same way as
                            // national provinces in scenario mode, one entry per new ID, with no
                            // duplicate removal afterwards.
                            for (int k = 0; k < provinceConversion.GetNewProvinceIDCount(nodes[j].Value); k++)
                            {
                                nodes[j].Parent.Subnodes.Add(new Entry(provinceConversion.GetNewProvinceID(nodes[j].Value, k)));
                            }
                            nodes[j].Discard();
                        }

                        //other province entries
                        else if (nodes[j].IsAttribute("nuclear_reactor_prov"))
                        {
                            // A single province value, so only the first new ID is kept.
                            nodes[j].Value = provinceConversion.GetNewProvinceID(nodes[j].Value, 0);
                        }
                        else if (nodes[j].IsEntry() && nodes[j].HasAParent("garrison",2) &&
                                    (nodes[j].HasAParent("province_priorities") || 
                                     nodes[j].HasAParent("area_multiplier") ||
                                     nodes[j].HasAParent("ignore")))
                        {
                            //garrison converted to an attribute
                            for (int k = 0; k < provinceConversion.GetNewProvinceIDCount(nodes[j].Name); k++)
                            {
                                // Here the entry's name, not its value, is looked up, and each new
                                // ID becomes an attribute carrying the entry's value.
                                nodes[j].Parent.Subnodes.Add(new EE.Attribute(provinceConversion.GetNewProvinceID(nodes[j].Name, k), nodes[j].Value));
                            }
                            nodes[j].Discard();
                        }
                        else if(nodes[j].IsEntry() && nodes[j].HasAParent("base"))
                        {
                            //there is only one entry in naval base, so convert like an attribute
                            nodes[j].Value = provinceConversion.GetNewProvinceID(nodes[j].Value,0);
                        }
                        else if(nodes[j].IsEntry() && nodes[j].HasAParent("core"))
                        {
                            //core is no longer child of a country, so we can erase all mention about it
                            nodes[j].Discard();
                        }
                    }
                }

                //finally, erase all technology values because they are unnecessary
                if (checkTechs.Checked)
                {
                    // Discards nodes that HasAParent matches for technology with argument 2, and
                    // every attribute under prioritized. The two checks are independent, so a node
                    // can be discarded by either one.
                    for (int j = 0; j < nodes.Count; j++)
                    {
                        //erase children of technology
                        if (nodes[j].HasAParent("technology",2)) { nodes[j].Discard(); }

                        //erase prioritized technologies
                        if (nodes[j].IsAttribute() && nodes[j].HasAParent("prioritized")) { nodes[j].Discard(); }
                    }
                }
            }

            for (int i = 0; i < AIs.Length; i++)
            {
                // Output is named after the tag with an ".ai" extension and written in the default
                // ANSI encoding, replacing any existing file.
                System.IO.File.WriteAllText(Path.Combine(destinationDir, AIs[i].Tag) + ".ai", AIs[i].ConvertToText(), System.Text.Encoding.Default);
            }

            if (checkPerformValidation.Checked)
            {
                Validate(destinationDir, false);
            }

            MessageBox.Show("Conversion finished successfully.");
        }

        /// <summary>
        /// Checks a folder by parsing every top-level file into a Country in the same way the
        /// conversion does. Nothing is written; the parsed results are dropped.
        /// </summary>
        private void Validate(string dir, bool showMessage)
        {
            string[] files = Directory.GetFiles(dir);

            Container[] containers = new Container[files.Length];
            Country[] countries = new Country[files.Length];
            try
            {
                for (int i = 0; i < files.Length; i++)
                {
                    containers[i] = new EE.File(files[i]).Process();
                    countries[i] = new Country(containers[i], Path.GetFileNameWithoutExtension(files[i]));
                }
                // Reached only if every file parsed. The showMessage flag lets conversion reuse
                // this method silently, while the Validate menu items ask for the success box.
                if (showMessage) MessageBox.Show("Validation successful.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
            catch (ParseException ex)
            {
                // Reports the first file that failed and stops there, so later files are not
                // checked. Exceptions other than ParseException are not caught here.
                MessageBox.Show(
                    String.Format("{0} in file {1}; Coords: {2}; Line: {3}", ex.Message, ex.File, ex.Coords, ex.Line),
                    "Error during validation phase",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// All three browse buttons share one dialog instance, so each opens at the folder last
        /// picked with any of them.
        /// </summary>
        private void buttonSourceBrowse_Click(object sender, EventArgs e)
        {
            if (folderBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textSource.Text = folderBrowser.SelectedPath;
            }
        }

        private void buttonDestinationBrowse_Click(object sender, EventArgs e)
        {
            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {
                textDestination.Text = folderBrowser.SelectedPath;
            }
        }

        private void buttonIDConversionBrowse_Click(object sender, EventArgs e)
        {
            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {
                textTablesPath.Text = folderBrowser.SelectedPath;
            }
        }

        /// <summary>
        /// Checks the source folder directly, showing a success box when every file parses.
        /// </summary>
        private void validateSourceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string SourceDirectory = textSource.Text;

            //check if source directory exists
            if (!Directory.Exists(SourceDirectory))
            {
                MessageBox.Show("Source directory doesn't exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Validate(SourceDirectory, true);
        }

        /// <summary>
        /// Unlike Convert, this does not create a missing destination; it only reports it.
        /// </summary>
        private void validateDestinationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string DestinationDirectory = textDestination.Text;

            //check if destination directory exists
            if (!Directory.Exists(DestinationDirectory))
            {
                MessageBox.Show("Destination directory doesn't exist.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Validate(DestinationDirectory, true);
        }

        /// <summary>
        /// These three help buttons only show fixed text about the folder next to them and change
        /// no state.
        /// </summary>
        private void buttonHelp1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Choose a folder where conversion tables named: mmc_provinces.csv, mmc_leaders.csv and mmc_ministers.csv are placed.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonHelp2_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Choose a folder where vanilla scenario is stored, e.g. 'Darkest Hour\\scenarios\\1936'.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buttonHelp3_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Choose a folder where converted scenario will be written, e.g. 'Darkest Hour\\Mods\\Darkest Hour Full\\scenarios\\1936b'. All the files will be overwritten.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Builds a province-to-owner table from the unconverted source files. It shares the first
        /// two scenario passes but writes nothing back to the countries.
        /// </summary>
        private void menGetProvinceOwnershipTable_Click(object sender, EventArgs e)
        {
            string SourceDirectory = textSource.Text;

            //check if source directory exists
            if (!Directory.Exists(SourceDirectory))
            {
                MessageBox.Show("Source directory doesn't exist. You have to provide source directory from which the table will be generated.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string[] files = Directory.GetFiles(SourceDirectory);

            Container[] containers = new Container[files.Length];
            Country[] countries = new Country[files.Length];

            // MajorList here maps an old province ID to the index of its owning country, so IDs
            // must again parse to 0–9999. MajorCapital keeps each country's capital unconverted.
            string[] MajorList = new string[10000];
            string[] MajorCapital = new string[files.Length];

            try
            {
                for (int i = 0; i < files.Length; i++)
                {
                    containers[i] = new EE.File(files[i]).Process();
                    countries[i] = new Country(containers[i], Path.GetFileNameWithoutExtension(files[i]));
                }
            }
            catch (ParseException ex)
            {
                MessageBox.Show(
                    String.Format("{0} in file {1}; Coords: {2}; Line: {3}", ex.Message, ex.File, ex.Coords, ex.Line),
                    "Error during conversion phase",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            //prepare conversion table
            for (int i = 0; i < countries.Length; i++)
            {
                List<Entity> nodes = countries[i].Subnodes.List();

                // When the Provinces scope item is unchecked, both arrays stay empty and the table
                // has no rows.
                if (checkProvinces.Checked)
                {
                    //first pass - find capital and populate capital id array
                    for (int j = 0; j < nodes.Count; j++)
                    {
                        if (nodes[j].IsAttribute("capital"))
                        {
                            // The capital is stored as read, with no table lookup, so the
                            // comparison below is between old IDs. If a country has several
                            // capital attributes, the last one wins.
                            MajorCapital[i] = nodes[j].Value;
                        }
                    }

                    //second pass - fill in the main list
                    for (int j = 0; j < nodes.Count; j++)
                    {
                        if (nodes[j].IsEntry() && nodes[j].HasAParent("ownedprovinces"))
                        {
                            // Unlike ConvertScenario there is no first-claim check, so when two
                            // files own the same province, the later file in folder order is
                            // recorded.
                            MajorList[Int32.Parse(nodes[j].Value)] = i.ToString();
                        }
                    }
                }
            }

            //produce table output
            String result = "";
            // Rows come out in ascending province ID as ID, tab, owner tag, tab, and the tag again
            // only when that province is the owner's capital, ending in CRLF. For example, if ENG
            // owns 812 and its capital is 812, the row is 812, ENG, ENG; for 813 the third field
            // is empty.
            for (int i = 0; i < MajorList.Length; i++)
            {
                if (MajorList[i] != null) 
                    result += i + "\t" + countries[Int32.Parse(MajorList[i])].Tag + "\t" + (MajorCapital[Int32.Parse(MajorList[i])] == i.ToString() ? countries[Int32.Parse(MajorList[i])].Tag : "") + "\r\n";
            }
            // The whole table goes to the clipboard as one text string; nothing is written to
            // disk.
            Clipboard.SetText(result);
            MessageBox.Show("Output copied to clipboard.");
        }

        /// <summary>
        /// Restores the three folder paths from the file FormClosed writes, in the same order:
        /// tables, source, destination.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            if (System.IO.File.Exists(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "mmc_config.txt")))
            {
                string[] lines = System.IO.File.ReadAllLines(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "mmc_config.txt"));
                // A file with any line count other than three is ignored as a whole, and the text
                // boxes keep their designer defaults.
                if (lines.Length != 3) return;
                textTablesPath.Text = lines[0];
                textSource.Text = lines[1];
                textDestination.Text = lines[2];
            }
        }

        /// <summary>
        /// Saves the paths beside the executable in the order Form1_Load expects. Any write failure
        /// is swallowed so the form can still close.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                string[] lines = { textTablesPath.Text, textSource.Text, textDestination.Text };
                System.IO.File.WriteAllLines((Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "mmc_config.txt")), lines);
            }
            catch { }
        }

        /// <summary>
        /// Keeps Scenario and AI mutually exclusive. Clicking Scenario off checks AI, and AI's
        /// handler then sets Scenario to false, which it already is, so no further CheckedChanged
        /// fires and the chain stops.
        /// </summary>
        private void scenarioToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            menuAI.Checked = !menuScenario.Checked;
        }

        /// <summary>
        /// The mirror of the Scenario handler; together they keep exactly one mode checked, and
        /// Convert only reads menuScenario.
        /// </summary>
        private void menuAI_CheckedChanged(object sender, EventArgs e)
        {
            menuScenario.Checked = !menuAI.Checked;
        }

        private void menuScope_DropDownOpening(object sender, EventArgs e)
        {
        }
    }
}
