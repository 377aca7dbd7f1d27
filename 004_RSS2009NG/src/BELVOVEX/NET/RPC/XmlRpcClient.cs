// SKELETON: the Pinger's XML-RPC client goes here (issue "Pinger").
namespace BELVOVEX.NET.RPC
{
    public class XmlRpcClient
    {
    }
}
