/*
 * Keeps four map editor settings in an XML file named MapEditor.config, inside a MapEditor folder
 * under the user's temp directory: server domain, root URL, user name and usage mode. The
 * constructor first makes sure a non-empty file exists, writing a skeleton with empty Detail
 * entries when needed. It then resets the public fields and calls loadConfig to fill them from the
 * file. Callers change settings through updateConfig, which copies its arguments into the fields
 * and rewrites the matching entries of the file. Both loadConfig and updateConfigFile build the
 * file path from MapEditorFolderPath, so that field must hold only the folder once construction
 * ends.
 */
using System;
using System.IO;
using System.Xml;


namespace PelsaLix
{

    class MapEditorConfig
    {

        #region Propriete

            public string serverDomain;
            public string rootUrl;
            public string userName;
            /// <summary>
            /// No Detail entry exists for the password, so the shown code only sets this to an
            /// empty string and never reads or writes it in the file.
            /// </summary>
            public string password;
            public string usageMode; // On-Premise ou Online ou IFD
            /// <summary>
            /// Starts true in the constructor and is set to false whenever loading the file fails;
            /// nothing in this class sets it back to true.
            /// </summary>
            public bool configExists;

            // Répértoire contenant le fichier de configuration du Map Editor
            private string MapEditorFolderPath;

        #endregion


        public MapEditorConfig()
        {
            // Récupère le chemin d'accès du dossier temporaire
            string tmpPath = "";
            tmpPath = Path.GetTempPath();
            // Path.GetTempPath returns a path ending with a directory separator, so appending the
            // folder name directly gives a valid folder path.
            MapEditorFolderPath = tmpPath + "MapEditor";

            // répertoire + fichier config   -   Exemple : D:\Projets\Temp\MapEditor\MapEditor.config
            MapEditorFolderPath += "\\MapEditor.config";

            // créer le fichier de configuration s'il n'existe pas
            byte[] buf = new byte[4096];
            int res = 0;
            // res stays 0 when the file is missing or when its first read returns no bytes, so an
            // empty file is treated like a missing one and gets rewritten; only the first 4096
            // bytes are read, just to test for content.
            if (File.Exists(MapEditorFolderPath))
            {
                FileStream fs = File.OpenRead(MapEditorFolderPath);
                res = fs.Read(buf, 0, buf.Length);
                fs.Close();
            }
            if (res == 0)
            {
                // créer le fichier de configuration
                string configurationFileBody = "<?xml version='1.0' encoding='utf-8'?><Configuration/>";
                XmlDocument xdoc = new XmlDocument();
                xdoc.LoadXml(configurationFileBody);

                // Prepare nodes for configuration file
                XmlNode configurationNode = xdoc.GetElementsByTagName("Configuration")[0];
                // Each setting is a Detail element whose key attribute names it and whose value
                // attribute holds it, starting empty; loadConfig and updateConfigFile find these
                // elements by key with XPath.
                XmlNode serverDomainNode = xdoc.CreateElement("Detail");
                AddAttribute(serverDomainNode, "key", "ServerDomain");
                AddAttribute(serverDomainNode, "value", "");
                XmlNode rootUrlNode = xdoc.CreateElement("Detail");
                AddAttribute(rootUrlNode, "key", "RootUrl");
                AddAttribute(rootUrlNode, "value", "");
                XmlNode userNameNode = xdoc.CreateElement("Detail");
                AddAttribute(userNameNode, "key", "UserName");
                AddAttribute(userNameNode, "value", "");
                XmlNode usageModeNode = xdoc.CreateElement("Detail");
                AddAttribute(usageModeNode, "key", "Mode");
                AddAttribute(usageModeNode, "value", "");

                // Add nodes to the file
                configurationNode.InsertAfter(serverDomainNode, configurationNode.FirstChild);
                // The Configuration element starts with no children, so FirstChild above is null
                // and InsertAfter puts the first node at the start. Each later InsertAfter on
                // LastChild appends, giving the order ServerDomain, RootUrl, UserName, Mode.
                configurationNode.InsertAfter(rootUrlNode, configurationNode.LastChild);
                configurationNode.InsertAfter(userNameNode, configurationNode.LastChild);
                configurationNode.InsertAfter(usageModeNode, configurationNode.LastChild);

                // The MapEditor folder may not exist yet, and Save needs it to be in place.
                Directory.CreateDirectory(Path.GetDirectoryName(MapEditorFolderPath));
                xdoc.Save(MapEditorFolderPath);
            }

            // Drops the file name again, because loadConfig and updateConfigFile append
            // "\\MapEditor.config" themselves.
            MapEditorFolderPath = tmpPath + "MapEditor";

            // valeurs par defaut

            serverDomain = "";
            rootUrl = "";
            userName = "";
            password = "";
            usageMode = "";
            // Fields are reset before loading, so any key absent from the file leaves an empty
            // string rather than null.
            configExists = true;

            // Charge les valeurs dans le fichiers de configuration
            loadConfig();
        }



        #region Methodes

            // Ajoute attribut a un node
            public void AddAttribute(XmlNode node, string attributeName, string attributeValue)
            {
                // The attribute is created through the node's owner document, since XML attributes
                // must come from the same document they are appended into.
                node.Attributes.Append(CreateAttribute(node, attributeName, attributeValue));
            }

            public XmlAttribute CreateAttribute(XmlNode node, string attrName, string attrValue)
            {
                return CreateAttribute(node.OwnerDocument, attrName, attrValue);
            }

            public XmlAttribute CreateAttribute(XmlDocument xmlDocument, string attrName, string attrValue)
            {
                XmlAttribute attr = xmlDocument.CreateAttribute(attrName);
                attr.Value = attrValue;
                return attr;
            }


            // Charge les infos du fichiers de configurations
            public void loadConfig()
            {
                string path = MapEditorFolderPath + "\\MapEditor.config";

                // ouvre le fichier de config
                XmlDocument xdoc = new XmlDocument();
                try
                {
                    // Any load failure, such as a missing file or malformed XML, is swallowed here
                    // and only recorded in configExists, leaving the fields at their current
                    // values.
                    xdoc.Load(path);
                }
                catch
                {
                    configExists = false;
                }

                if (configExists)
                {
                    XmlNode tmp;
                    // charge les données
                    //serverDomain
                    tmp = xdoc.SelectSingleNode("Configuration/Detail[@key = \"ServerDomain\"]");
                    // A matching Detail must carry a value attribute; without it, reading Value
                    // throws a NullReferenceException.
                    if (tmp != null)
                        serverDomain = tmp.Attributes["value"].Value;

                    //rootUrl
                    tmp = xdoc.SelectSingleNode("Configuration/Detail[@key = \"RootUrl\"]");
                    if (tmp != null)
                    {
                        rootUrl = tmp.Attributes["value"].Value;
                        if (rootUrl.StartsWith("http://"))
                            rootUrl = rootUrl.Substring(7);
                    }

                    //userName
                    tmp = xdoc.SelectSingleNode("Configuration/Detail[@key = \"UserName\"]");
                    if (tmp != null)
                        userName = tmp.Attributes["value"].Value;

                    //usageMode
                    tmp = xdoc.SelectSingleNode("Configuration/Detail[@key = \"Mode\"]");
                    if (tmp != null)
                    {
                        // Only these four exact strings are accepted; any other value, including
                        // one differing only in case, leaves usageMode as it was, which is empty
                        // right after construction.
                        if (tmp.Attributes["value"].Value == "On-Premise")
                            usageMode = "On-Premise";
                        else if (tmp.Attributes["value"].Value == "OnLine with Live ID")
                            usageMode = "OnLine with Live ID";
                        else if (tmp.Attributes["value"].Value == "Online with Office 365")
                            usageMode = "Online with Office 365";
                        else if (tmp.Attributes["value"].Value == "IFD")
                            usageMode = "IFD";
                    }
                }
            }


            // Met a jour les valeurs dans le fichier de configuration
            public bool updateConfig(string serverDomainParam, string rootUrlParam, string userNameParam, string usageModeParam)
            {
                // Fields change before the write, so they keep the new values even when
                // updateConfigFile returns false.
                serverDomain = serverDomainParam;
                rootUrl = rootUrlParam;
                userName = userNameParam;
                usageMode = usageModeParam;

                return updateConfigFile();
            }


            // Met a jour les valeurs dans le fichier de configuration
            private bool updateConfigFile()
            {
                string path = MapEditorFolderPath + "\\MapEditor.config";

                // ouvre le fichier de config
                XmlDocument xdoc = new XmlDocument();
                try
                {
                    // The file is reloaded from disk rather than rebuilt from the fields, so only
                    // Detail entries already present are updated and missing keys are not added.
                    xdoc.Load(path);
                }
                catch
                {
                    configExists = false;
                    return false;
                }
            
                XmlNode tmp;
                    //serverDomain
                    tmp = xdoc.SelectSingleNode("Configuration/Detail[@key = \"ServerDomain\"]");
                    if (tmp != null)
                        tmp.Attributes["value"].Value = serverDomain;

                    //rootUrl
                    tmp = xdoc.SelectSingleNode("Configuration/Detail[@key = \"RootUrl\"]");
                    if (tmp != null)
                    {
                        if (rootUrl != null && rootUrl.StartsWith("http://"))
                            tmp.Attributes["value"].Value = rootUrl.Substring(7);
                        else
                            tmp.Attributes["value"].Value = rootUrl;
                    }

                    //userName
                    tmp = xdoc.SelectSingleNode("Configuration/Detail[@key = \"UserName\"]");
                    if (tmp != null)
                        tmp.Attributes["value"].Value = userName;

                    //usageMode
                    tmp = xdoc.SelectSingleNode("Configuration/Detail[@key = \"Mode\"]");
                    if (tmp != null)
                    {
                        // A usage mode outside these four strings leaves the Mode entry in the
                        // file unchanged, though the field still holds the new value.
                        if (usageMode == "On-Premise")
                            tmp.Attributes["value"].Value = "On-Premise";
                        else if (usageMode == "OnLine with Live ID")
                            tmp.Attributes["value"].Value = "OnLine with Live ID";
                        else if (usageMode == "Online with Office 365")
                            tmp.Attributes["value"].Value = "Online with Office 365";
                        else if (usageMode == "IFD")
                            tmp.Attributes["value"].Value = "IFD";
                    }

                    // Save change
                    xdoc.Save(path);

                // Reached only after Save; an exception from Save is not caught here and passes up
                // to the caller of updateConfig.
                return true;
            }

        #endregion

    }
}
