// Stand-in for Microsoft.Xrm.Client's OrganizationService (the package is not served): it talks to
// the in-memory Organization of this sign-in instead of a CRM server.
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;
using Microsoft.Xrm.Sdk.Query;

namespace Microsoft.Xrm.Client.Services
{
    public class OrganizationService : IOrganizationService
    {
        private readonly Organization organization;

        /// <summary>
        /// Signs in to the organization; an empty or malformed Url, or an empty Username or
        /// Password, is refused as the server would refuse it.
        /// </summary>
        public OrganizationService(CrmConnection connection)
        {
            Uri url;
            if (!Uri.TryCreate(connection["Url"], UriKind.Absolute, out url))
            {
                throw Organization.Fault("The organization service at '" + connection["Url"] + "' could not be reached.");
            }
            if (connection["Username"] == "" || connection["Password"] == "")
            {
                throw Organization.Fault("The user name or password is incorrect.");
            }
            organization = new Organization();
        }

        public Guid Create(Entity entity)
        {
            return organization.Create(entity);
        }

        public Entity Retrieve(string entityName, Guid id, ColumnSet columnSet)
        {
            return ToEarlyBound(organization.Retrieve(entityName, id, columnSet));
        }

        public EntityCollection RetrieveMultiple(QueryBase query)
        {
            EntityCollection result = organization.RetrieveMultiple(query);
            for (int i = 0; i < result.Entities.Count; i++)
            {
                result.Entities[i] = ToEarlyBound(result.Entities[i]);
            }
            return result;
        }

        public void Update(Entity entity)
        {
            organization.Update(entity);
        }

        public void Delete(string entityName, Guid id)
        {
            organization.Delete(entityName, id);
        }

        public OrganizationResponse Execute(OrganizationRequest request)
        {
            return organization.Execute(request);
        }

        public void Associate(string entityName, Guid entityId, Relationship relationship, EntityReferenceCollection relatedEntities)
        {
            throw new NotSupportedException();
        }

        public void Disassociate(string entityName, Guid entityId, Relationship relationship, EntityReferenceCollection relatedEntities)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Turns a record into the class that a loaded [assembly: ProxyTypesAssembly] declares
        /// with [EntityLogicalName] for its logical name, as the real client does.
        /// </summary>
        private static Entity ToEarlyBound(Entity entity)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => a.IsDefined(typeof(ProxyTypesAssemblyAttribute), false))
                .SelectMany(a => a.GetTypes())
                .FirstOrDefault(t => typeof(Entity).IsAssignableFrom(t) && t.GetCustomAttribute<EntityLogicalNameAttribute>() != null
                    && t.GetCustomAttribute<EntityLogicalNameAttribute>().LogicalName == entity.LogicalName);
            if (type == null)
            {
                return entity;
            }
            Entity typed = (Entity)Activator.CreateInstance(type);
            typed.LogicalName = entity.LogicalName;
            typed.Id = entity.Id;
            typed.Attributes.AddRange(entity.Attributes);
            return typed;
        }
    }
}
