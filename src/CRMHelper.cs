using System;
using System.Data;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;

namespace PelsaLix
{
    public static class CRMHelper
    {
        /// <summary>
        /// Lists the groups a button can be placed in for a location (Form, HomepageGrid or
        /// SubGrid): the built-in groups, then the custom groups this tool added for the entity,
        /// then "New" when addNew is true. Columns: GroupId, GroupName.
        /// </summary>
        public static DataTable checkgroup(XmlDocument xmlDoc, string location, string entityName, bool addNew)
        {
            DataTable table = new DataTable();
            table.Columns.Add("GroupId");
            table.Columns.Add("GroupName");
            string[] groups;
            if (location == "Form")
            {
                groups = new string[] { "Save", "Collaborate", "ExportData", "Workflow" };
            }
            else if (location == "HomepageGrid")
            {
                groups = new string[] { "Management", "Collaborate", "ExportData", "Workflow" };
            }
            else
            {
                groups = new string[] { "Management", "Collaborate", "ExportData", "Workflow", "Filters", "Layout" };
            }
            foreach (string group in groups)
            {
                table.Rows.Add(group, group);
            }
            // A custom group is a CustomAction at MainTab.Groups._children whose
            // CommandUIDefinition holds the Group.
            foreach (XmlElement customAction in xmlDoc.GetElementsByTagName("CustomAction"))
            {
                if (customAction.GetAttribute("Location") == "Mscrm." + location + "." + entityName + ".MainTab.Groups._children")
                {
                    foreach (XmlElement group in customAction.SelectNodes("CommandUIDefinition/Group"))
                    {
                        table.Rows.Add(group.GetAttribute("Id"), group.GetAttribute("Title"));
                    }
                }
            }
            if (addNew)
            {
                table.Rows.Add("New", "New");
            }
            return table;
        }

        /// <summary>
        /// Extracts every entry of zipFile into folder.
        /// </summary>
        public static bool UnZipFile(string zipFile, string folder)
        {
            new FastZip().ExtractZip(zipFile, folder, null);
            return true;
        }

        /// <summary>
        /// Writes folder + name + ".zip" holding every file under sourceFolder at its relative
        /// path. Returns false when the zip cannot be written.
        /// </summary>
        public static bool CreateZip(string folder, string name, string sourceFolder)
        {
            try
            {
                new FastZip().CreateZip(folder + name + ".zip", sourceFolder, true, null);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
