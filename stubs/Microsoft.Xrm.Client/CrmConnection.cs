// Stand-in for Microsoft.Xrm.Client's CrmConnection.
namespace Microsoft.Xrm.Client
{
    public class CrmConnection
    {
    }
}
