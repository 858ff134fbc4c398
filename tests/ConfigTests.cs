/*
 * Checks MapEditorConfig against the XML file in the temp folder, which these tests read and write
 * directly, and checks MSCRMTool.CountStringOccurrences. Both config tests use that one file, so
 * each sets it up first: the first by writing it, the second by deleting it.
 */
using System.IO;
using System.Xml;
using Xunit;

namespace PelsaLix.Tests
{
    public class ConfigTests
    {
        static string ConfigFile
        {
            get { return Path.Combine(Path.GetTempPath(), "MapEditor", "MapEditor.config"); }
        }

        [Fact]
        public void LoadStripsTheSchemeAndKnowsOnlyTheFourModes()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigFile));
            File.WriteAllText(ConfigFile, "<Configuration><Detail key='ServerDomain' value='CONTOSO'/><Detail key='RootUrl' value='http://crm:5555'/>"
                + "<Detail key='UserName' value='admin'/><Detail key='Mode' value='Cloud'/></Configuration>");
            MapEditorConfig config = new MapEditorConfig();
            Assert.Equal("crm:5555", config.rootUrl);
            Assert.Equal("CONTOSO", config.serverDomain);
            // Mode "Cloud" is not a known mode, so loading yields an empty usageMode.
            Assert.Equal("", config.usageMode);

            File.WriteAllText(ConfigFile, "<Configuration><Detail key='Mode' value='IFD'/></Configuration>");
            Assert.Equal("IFD", new MapEditorConfig().usageMode);

            // A file that is not XML loads as no config: configExists is false and the values are
            // empty.
            File.WriteAllText(ConfigFile, "not xml");
            config = new MapEditorConfig();
            Assert.False(config.configExists);
            Assert.Equal("", config.rootUrl);
        }

        [Fact]
        public void UpdateWritesTheValuesButNeverAnUnknownModeOrThePassword()
        {
            File.Delete(ConfigFile);
            MapEditorConfig config = new MapEditorConfig();
            Assert.True(config.updateConfig("CONTOSO", "http://crm", "admin", "Online with Office 365"));
            // The unknown mode "Cloud" is not stored, so the Mode read back below is still the one
            // from the first update.
            Assert.True(config.updateConfig("FABRIKAM", "crm2", "user", "Cloud"));
            XmlDocument stored = new XmlDocument();
            stored.Load(ConfigFile);
            Assert.Equal("FABRIKAM", stored.SelectSingleNode("//Detail[@key='ServerDomain']/@value").Value);
            Assert.Equal("crm2", stored.SelectSingleNode("//Detail[@key='RootUrl']/@value").Value);
            Assert.Equal("Online with Office 365", stored.SelectSingleNode("//Detail[@key='Mode']/@value").Value);
            // Four Detail elements, for domain, URL, user and mode, mean no password entry was
            // written.
            Assert.Equal(4, stored.DocumentElement.ChildNodes.Count);

            config.updateConfig("CONTOSO", "http://crm", "admin", "IFD");
            Assert.Equal("crm", new MapEditorConfig().rootUrl);
        }

        [Fact]
        public void CountStringOccurrencesCountsNonOverlappingMatches()
        {
            Assert.Equal(2, MSCRMTool.CountStringOccurrences("SiteMap\\Area A\\Group G", "\\"));
            // Matches do not overlap: "aaaa" holds "aa" at positions 0 and 2 only, so the count is
            // 2, not 3.
            Assert.Equal(2, MSCRMTool.CountStringOccurrences("aaaa", "aa"));
            Assert.Equal(0, MSCRMTool.CountStringOccurrences("SiteMap", "\\"));
        }
    }
}
