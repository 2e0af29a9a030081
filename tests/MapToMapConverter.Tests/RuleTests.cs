/*
 * Checks the failure paths of Convert and the fleet option through the real window, and the table
 * classes' lookup rules directly, including what each gives for an unknown key.
 */
using System.IO;
using Xunit;

namespace MapToMapConverter.Tests
{
    /// <summary>The rules and error paths that the conversion jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void ConvertStopsWithItsMessageOnAMissingTableOrSourceOrABadFile()
        {
            using (FormDriver d = new FormDriver())
            {
                string output = Path.Combine(d.Dir, "out");
                // Every table but unit models is present and the source folder does not exist. The
                // first message shows that the unit models table is checked before the source
                // folder.
                string tables = d.Write("tables/mmc_provinces.csv", "1;2\n");
                d.Write("tables/mmc_leaders.csv", "");
                d.Write("tables/mmc_ministers.csv", "");
                d.Folders(tables, Path.Combine(d.Dir, "none"), output);
                Assert.Equal(new[] { "Error: No unit models conversion table found." }, d.Click("convertToolStripMenuItem"));

                d.Write("tables/mmc_unitmodels.csv", "");
                Assert.Equal(new[] { "Error: Source directory doesn't exist." }, d.Click("convertToolStripMenuItem"));
                // A failed start leaves no destination folder behind.
                Assert.False(Directory.Exists(output));

                string source = d.Write("src/GER.txt", "capital = 1");
                d.Write("src/ITA.txt", "capital = \"1");
                d.Folders(tables, source, output);
                // The quote in ITA.txt starts at column 11, after capital and the equals sign, and
                // never closes, so parsing fails at 1:11.
                Assert.Equal(new[] { "Error during conversion phase: Quote not closed in file " + Path.Combine(source, "ITA.txt") +
                    "; Coords: 1:11; Line: capital = \"1" }, d.Click("convertToolStripMenuItem"));
                // The out folder exists but holds no files, so no GER.inc is left there even
                // though GER.txt parses.
                Assert.Empty(Directory.GetFiles(output));
            }
        }

        [Fact]
        public void WithoutDeletingFleetsAnUnmappedLocationIsMarked()
        {
            using (FormDriver d = new FormDriver())
            {
                d.Folders(JobTests.Tables(d), d.Write("src/GER.txt", "capital = 10 navalunit = { location = 9 }"), Path.Combine(d.Dir, "out"));
                // With fleet deletion off, a naval unit whose location 9 has no row keeps its
                // block and gets ? as its location.
                d.Check("checkDeleteFleetsOnTheSeas", false);

                d.Click("convertToolStripMenuItem");
                Assert.Contains("location = ?", File.ReadAllText(Path.Combine(d.Dir, "out", "GER.inc")));
            }
        }

        [Fact]
        public void TablesFollowTheirRules()
        {
            // Old id 5 is expected to count only 12 and 13, so 14 after the empty field is not
            // counted. A row with no new ids gives 0, and an id without a row gives -1 and a null
            // id.
            ProvinceConversion provinces = new ProvinceConversion(new[] { "5;12;13;;14", "6" });
            Assert.Equal(2, provinces.GetNewProvinceIDCount("5"));
            Assert.Equal("13", provinces.GetNewProvinceID("5", 1));
            Assert.Equal(0, provinces.GetNewProvinceIDCount("6"));
            Assert.Equal(-1, provinces.GetNewProvinceIDCount("7"));
            Assert.Null(provinces.GetNewProvinceID("7", 0));

            UnitModelConversion models = new UnitModelConversion(new[] { "infantry;1;militia;2" });
            // A type and model pair with a row gives its new pair; a model with no row keeps the
            // type and gives model 0.
            Assert.Equal(new[] { "militia", "2" }, models.GetNewUnitModel("infantry", "1"));
            Assert.Equal(new[] { "infantry", "0" }, models.GetNewUnitModel("infantry", "3"));

            // Leaders and ministers without a row convert to an empty string.
            Assert.Equal("", new LeaderConversion(new[] { "1;2" }).Convert("3"));
            Assert.Equal("2", new MinisterConversion(new[] { "1;2" }).Convert("1"));
            Assert.Equal("", new MinisterConversion(new[] { "1;2" }).Convert("3"));
        }
    }
}
