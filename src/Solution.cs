/*
 * Gives the CRM solution record typed properties over the Entity attribute bag, each reading and
 * writing one attribute by its logical name. The assembly-level ProxyTypesAssembly attribute lets
 * the service hand solution records back as this class instead of a plain Entity.
 */
using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

[assembly: Microsoft.Xrm.Sdk.Client.ProxyTypesAssemblyAttribute]

namespace PelsaLix
{
    /// <summary>
    /// Early-bound class for the CRM entity "solution", with the attributes the ribbon import uses.
    /// </summary>
    [EntityLogicalName("solution")]
    public class Solution : Entity
    {
        public const string EntityLogicalName = "solution";

        /// <summary>
        /// Passing the logical name to the base sets Entity.LogicalName, which must match the
        /// EntityLogicalName attribute on the class.
        /// </summary>
        public Solution() : base(EntityLogicalName)
        {
        }

        [AttributeLogicalName("uniquename")]
        public string UniqueName
        {
            get { return GetAttributeValue<string>("uniquename"); }
            set { SetAttributeValue("uniquename", value); }
        }

        [AttributeLogicalName("friendlyname")]
        public string FriendlyName
        {
            get { return GetAttributeValue<string>("friendlyname"); }
            set { SetAttributeValue("friendlyname", value); }
        }

        [AttributeLogicalName("publisherid")]
        public EntityReference PublisherId
        {
            get { return GetAttributeValue<EntityReference>("publisherid"); }
            set { SetAttributeValue("publisherid", value); }
        }

        [AttributeLogicalName("description")]
        public string Description
        {
            get { return GetAttributeValue<string>("description"); }
            set { SetAttributeValue("description", value); }
        }

        [AttributeLogicalName("version")]
        public string Version
        {
            get { return GetAttributeValue<string>("version"); }
            set { SetAttributeValue("version", value); }
        }

        [AttributeLogicalName("solutionid")]
        public Guid? SolutionId
        {
            // Like the other getters, an attribute missing from the record reads as its default,
            // here null, instead of throwing.
            get { return GetAttributeValue<Guid?>("solutionid"); }
            set { SetAttributeValue("solutionid", value); }
        }
    }
}
