// Stand-in for the CRM organization behind Microsoft.Xrm.Client: one in-memory organization per
// sign-in, seeded from Seed/organization.xml and Seed/ribbon.xml, doing the server's work on the SDK's
// own request and response classes.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.IO.Packaging;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Xml;
using Microsoft.Crm.Sdk.Messages;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;

namespace Microsoft.Xrm.Client.Services
{
    internal class Organization
    {
        // The RibbonDiffXml of an entity never customized.
        private const string EmptyRibbonDiffXml = "<RibbonDiffXml><CustomActions /><Templates><RibbonTemplates Id=\"Mscrm.Templates\"></RibbonTemplates></Templates><CommandDefinitions /><RuleDefinitions><TabDisplayRules /><DisplayRules /><EnableRules /></RuleDefinitions><LocLabels /></RibbonDiffXml>";

        private readonly Dictionary<Guid, Entity> records = new Dictionary<Guid, Entity>();
        private readonly List<EntityMetadata> entities = new List<EntityMetadata>();
        // Entity logical names added to each solution, by solution id.
        private readonly Dictionary<Guid, List<string>> components = new Dictionary<Guid, List<string>>();
        // RibbonDiffXml by entity logical name: published, and imported but not yet published.
        private readonly Dictionary<string, string> ribbons = new Dictionary<string, string>();
        private readonly Dictionary<string, string> pendingRibbons = new Dictionary<string, string>();
        // A sitemap is a customization: Update keeps the change here until it is published, and
        // Retrieve returns the published record.
        private readonly Dictionary<Guid, Entity> pendingSitemaps = new Dictionary<Guid, Entity>();
        private readonly string ribbonTemplate;

        /// <summary>
        /// A new organization, seeded from the data files, for one sign-in.
        /// </summary>
        internal Organization()
        {
            XmlDocument seed = Seed("organization.xml");
            foreach (XmlElement element in seed.SelectNodes("/Organization/EntityMetadata"))
            {
                EntityMetadata metadata = new EntityMetadata();
                metadata.LogicalName = element.GetAttribute("LogicalName");
                metadata.MetadataId = new Guid(element.GetAttribute("MetadataId"));
                metadata.DisplayName = new Label();
                if (element.HasAttribute("DisplayName"))
                {
                    LocalizedLabel label = new LocalizedLabel(element.GetAttribute("DisplayName"), 1033);
                    metadata.DisplayName = new Label(label, new LocalizedLabel[] { label });
                }
                entities.Add(metadata);
            }
            foreach (XmlElement element in seed.SelectNodes("/Organization/Record"))
            {
                Entity record = new Entity(element.GetAttribute("LogicalName"), new Guid(element.GetAttribute("Id")));
                record[record.LogicalName + "id"] = record.Id;
                foreach (XmlAttribute attribute in element.Attributes)
                {
                    if (attribute.Name != "LogicalName" && attribute.Name != "Id")
                    {
                        record[attribute.Name] = attribute.Value;
                    }
                }
                foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                {
                    record[child.Name] = child.InnerXml;
                }
                records[record.Id] = record;
            }
            ribbonTemplate = Seed("ribbon.xml").DocumentElement.OuterXml;
        }

        internal static FaultException<OrganizationServiceFault> Fault(string message)
        {
            // Faults here carry only a message, whereas a CRM server's faults also set an
            // ErrorCode, so code that branches on ErrorCode sees 0.
            return new FaultException<OrganizationServiceFault>(new OrganizationServiceFault { Message = message }, new FaultReason(message));
        }

        internal Guid Create(Entity entity)
        {
            Guid id = entity.Id != Guid.Empty ? entity.Id : Guid.NewGuid();
            Entity record = new Entity(entity.LogicalName, id);
            // No attribute is checked against the metadata, whereas a CRM server rejects
            // attributes the entity does not have.
            record.Attributes.AddRange(entity.Attributes);
            record[entity.LogicalName + "id"] = id;
            records[id] = record;
            return id;
        }

        internal Entity Retrieve(string entityName, Guid id, ColumnSet columnSet)
        {
            return Copy(Find(entityName, id), columnSet);
        }

        /// <summary>
        /// Evaluates a QueryExpression's entity name and the Equal conditions of its criteria.
        /// </summary>
        internal EntityCollection RetrieveMultiple(QueryBase queryBase)
        {
            QueryExpression query = queryBase as QueryExpression;
            if (query == null)
            {
                // Only QueryExpression is evaluated, whereas a CRM server also runs
                // FetchExpression and QueryByAttribute queries.
                throw Fault(queryBase.GetType().Name + " is not supported.");
            }
            EntityCollection collection = new EntityCollection { EntityName = query.EntityName };
            foreach (Entity record in records.Values)
            {
                // Every top-level condition must hold; the filter's Or operator, nested filters,
                // link entities, orders and paging are ignored, unlike on a CRM server.
                if (record.LogicalName == query.EntityName && query.Criteria.Conditions.All(c => Matches(record, c)))
                {
                    collection.Entities.Add(Copy(record, query.ColumnSet));
                }
            }
            return collection;
        }

        internal void Update(Entity entity)
        {
            Entity record = Find(entity.LogicalName, entity.Id != Guid.Empty ? entity.Id : entity.GetAttributeValue<Guid>(entity.LogicalName + "id"));
            if (record.LogicalName == "sitemap")
            {
                if (!pendingSitemaps.ContainsKey(record.Id))
                {
                    pendingSitemaps[record.Id] = Copy(record, new ColumnSet(true));
                }
                record = pendingSitemaps[record.Id];
            }
            foreach (KeyValuePair<string, object> attribute in entity.Attributes)
            {
                record[attribute.Key] = attribute.Value;
            }
        }

        internal void Delete(string entityName, Guid id)
        {
            Find(entityName, id);
            records.Remove(id);
            components.Remove(id);
            pendingSitemaps.Remove(id);
        }

        internal OrganizationResponse Execute(OrganizationRequest request)
        {
            switch (request)
            {
                case RetrieveAllEntitiesRequest retrieveAll:
                    // EntityFilters is ignored and only LogicalName, MetadataId and DisplayName
                    // are filled, while a CRM server returns the parts the filter asks for.
                    return Response(new RetrieveAllEntitiesResponse(), "EntityMetadata", entities.ToArray());
                case RetrieveEntityRequest retrieveEntity:
                    return Response(new RetrieveEntityResponse(), "EntityMetadata", FindEntity(retrieveEntity.LogicalName));
                case AddSolutionComponentRequest addComponent:
                    return AddSolutionComponent(addComponent);
                case ExportSolutionRequest export:
                    return Response(new ExportSolutionResponse(), "ExportSolutionFile", ExportSolution(FindSolution(export.SolutionName)));
                case ImportSolutionRequest import:
                    ImportSolution(import.CustomizationFile);
                    return new ImportSolutionResponse();
                case PublishAllXmlRequest publishAll:
                    Publish(pendingRibbons.Keys.ToList(), true);
                    return new PublishAllXmlResponse();
                case PublishXmlRequest publish:
                    XmlDocument parameter = new XmlDocument();
                    parameter.LoadXml(publish.ParameterXml);
                    Publish(parameter.GetElementsByTagName("entity").Cast<XmlNode>().Select(n => n.InnerText.Trim()).ToList(), parameter.GetElementsByTagName("sitemap").Count > 0);
                    return new PublishXmlResponse();
                case RetrieveEntityRibbonRequest ribbon:
                    // The ribbon is the seed template with the entity's name put in; published
                    // RibbonDiffXml is not merged into it, as a CRM server would merge it.
                    string ribbonXml = ribbonTemplate.Replace("{!EntityLogicalName}", FindEntity(ribbon.EntityName).LogicalName);
                    return Response(new RetrieveEntityRibbonResponse(), "CompressedEntityXml", RibbonPackage(ribbonXml));
            }
            throw Fault("The request " + request.RequestName + " is not supported by this organization.");
        }

        /// <summary>
        /// Records an entity (component type 1, found by MetadataId) in the named solution.
        /// </summary>
        private OrganizationResponse AddSolutionComponent(AddSolutionComponentRequest request)
        {
            Entity solution = FindSolution(request.SolutionUniqueName);
            EntityMetadata metadata = entities.FirstOrDefault(m => m.MetadataId == request.ComponentId);
            // Only entities (type 1) can be added, whereas a CRM server accepts many other
            // component types.
            if (request.ComponentType != 1 || metadata == null)
            {
                throw Fault("The component " + request.ComponentId + " of type " + request.ComponentType + " does not exist.");
            }
            if (!components.ContainsKey(solution.Id))
            {
                components[solution.Id] = new List<string>();
            }
            if (!components[solution.Id].Contains(metadata.LogicalName))
            {
                components[solution.Id].Add(metadata.LogicalName);
            }
            return Response(new AddSolutionComponentResponse(), "id", request.ComponentId);
        }

        /// <summary>
        /// An unmanaged solution zip: [Content_Types].xml, solution.xml, and customizations.xml
        /// holding each entity's published RibbonDiffXml.
        /// </summary>
        private byte[] ExportSolution(Entity solution)
        {
            List<string> names;
            if (!components.TryGetValue(solution.Id, out names))
            {
                names = new List<string>();
            }
            StringBuilder customizations = new StringBuilder("<ImportExportXml><Entities>");
            StringBuilder rootComponents = new StringBuilder();
            foreach (string name in names)
            {
                string ribbonDiffXml;
                if (!ribbons.TryGetValue(name, out ribbonDiffXml))
                {
                    ribbonDiffXml = EmptyRibbonDiffXml;
                }
                // Each entity entry holds only its name and RibbonDiffXml, while a CRM export also
                // carries the entity's full definition.
                customizations.Append("<Entity><Name>" + name + "</Name>" + ribbonDiffXml + "</Entity>");
                rootComponents.Append("<RootComponent type=\"1\" schemaName=\"" + name + "\" />");
            }
            customizations.Append("</Entities></ImportExportXml>");
            string manifest = "<ImportExportXml><SolutionManifest><UniqueName>" + solution.GetAttributeValue<string>("uniquename")
                + "</UniqueName><Version>" + solution.GetAttributeValue<string>("version") + "</Version><Managed>0</Managed><RootComponents>"
                + rootComponents + "</RootComponents></SolutionManifest></ImportExportXml>";
            using (MemoryStream stream = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create))
                {
                    Write(zip, "[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"utf-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"xml\" ContentType=\"application/octet-stream\" /></Types>");
                    Write(zip, "solution.xml", manifest);
                    Write(zip, "customizations.xml", customizations.ToString());
                }
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Keeps each entity's RibbonDiffXml from the zip's customizations.xml as unpublished.
        /// </summary>
        private void ImportSolution(byte[] file)
        {
            XmlDocument customizations = new XmlDocument();
            try
            {
                using (ZipArchive zip = new ZipArchive(new MemoryStream(file), ZipArchiveMode.Read))
                {
                    ZipArchiveEntry entry = zip.Entries.FirstOrDefault(e => e.FullName.Replace('\\', '/').TrimStart('/').Equals("customizations.xml", StringComparison.OrdinalIgnoreCase));
                    if (entry == null)
                    {
                        throw Fault("The import file is invalid: it has no customizations.xml.");
                    }
                    using (Stream stream = entry.Open())
                    {
                        customizations.Load(stream);
                    }
                }
            }
            catch (Exception ex) when (ex is XmlException || ex is InvalidDataException)
            {
                throw Fault("The import file is invalid: " + ex.Message);
            }
            foreach (XmlElement entity in customizations.SelectNodes("/ImportExportXml/Entities/Entity"))
            {
                // Only RibbonDiffXml is taken from each entity; any other customization in the
                // file is dropped, where a CRM server would import it.
                string name = FindEntity(entity["Name"].InnerText.Trim()).LogicalName;
                if (entity["RibbonDiffXml"] != null)
                {
                    pendingRibbons[name] = entity["RibbonDiffXml"].OuterXml;
                }
            }
        }

        private void Publish(List<string> entityNames, bool sitemaps)
        {
            foreach (string name in entityNames)
            {
                if (pendingRibbons.ContainsKey(name))
                {
                    ribbons[name] = pendingRibbons[name];
                    pendingRibbons.Remove(name);
                }
            }
            if (sitemaps)
            {
                foreach (Entity sitemap in pendingSitemaps.Values)
                {
                    records[sitemap.Id] = sitemap;
                }
                pendingSitemaps.Clear();
            }
        }

        /// <summary>
        /// A System.IO.Packaging zip package with the single part /RibbonXml.xml.
        /// </summary>
        private static byte[] RibbonPackage(string ribbonXml)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                using (Package package = Package.Open(stream, FileMode.Create))
                {
                    PackagePart part = package.CreatePart(new Uri("/RibbonXml.xml", UriKind.Relative), "text/xml", CompressionOption.Normal);
                    using (StreamWriter writer = new StreamWriter(part.GetStream()))
                    {
                        writer.Write(ribbonXml);
                    }
                }
                return stream.ToArray();
            }
        }

        private Entity Find(string entityName, Guid id)
        {
            Entity record;
            if (!records.TryGetValue(id, out record) || record.LogicalName != entityName)
            {
                throw Fault(entityName + " With Id = " + id + " Does Not Exist");
            }
            return record;
        }

        private EntityMetadata FindEntity(string logicalName)
        {
            EntityMetadata metadata = entities.FirstOrDefault(m => m.LogicalName == logicalName);
            if (metadata == null)
            {
                throw Fault("Could not find an entity with specified entity name: " + logicalName);
            }
            return metadata;
        }

        private Entity FindSolution(string uniqueName)
        {
            Entity solution = records.Values.FirstOrDefault(r => r.LogicalName == "solution" && string.Equals(r.GetAttributeValue<string>("uniquename"), uniqueName, StringComparison.OrdinalIgnoreCase));
            if (solution == null)
            {
                throw Fault("The solution " + uniqueName + " does not exist.");
            }
            return solution;
        }

        /// <summary>
        /// The asked columns (all for ColumnSet(true)) and the primary id.
        /// </summary>
        private static Entity Copy(Entity record, ColumnSet columns)
        {
            Entity copy = new Entity(record.LogicalName, record.Id);
            foreach (KeyValuePair<string, object> attribute in record.Attributes)
            {
                if (columns.AllColumns || columns.Columns.Contains(attribute.Key) || attribute.Key == record.LogicalName + "id")
                {
                    copy[attribute.Key] = attribute.Value;
                }
            }
            return copy;
        }

        private static bool Matches(Entity record, ConditionExpression condition)
        {
            if (condition.Operator != ConditionOperator.Equal)
            {
                // Only Equal is handled, whereas a CRM server supports many more condition
                // operators.
                throw Fault("The condition operator " + condition.Operator + " is not supported.");
            }
            object value = record.Contains(condition.AttributeName) ? record[condition.AttributeName] : null;
            if (value is EntityReference)
            {
                value = ((EntityReference)value).Id;
            }
            return value != null && string.Equals(value.ToString(), condition.Values[0].ToString(), StringComparison.OrdinalIgnoreCase);
        }

        private static OrganizationResponse Response(OrganizationResponse response, string name, object value)
        {
            response.Results[name] = value;
            return response;
        }

        private static XmlDocument Seed(string name)
        {
            XmlDocument document = new XmlDocument();
            using (Stream stream = typeof(Organization).Assembly.GetManifestResourceStream(name))
            {
                document.Load(stream);
            }
            return document;
        }

        private static void Write(ZipArchive zip, string name, string content)
        {
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open()))
            {
                writer.Write(content);
            }
        }
    }
}
