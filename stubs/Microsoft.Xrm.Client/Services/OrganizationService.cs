// Stand-in for Microsoft.Xrm.Client's OrganizationService.
namespace Microsoft.Xrm.Client.Services
{
    public class OrganizationService
    {
    }
}
