// Stand-in for Microsoft.Exchange.WebServices, which NuGet does not serve: MyEditor imports the
// namespace and calls nothing in it, and a namespace exists in an assembly only through a type.
namespace Microsoft.Exchange.WebServices.Data
{
    public class Placeholder
    {
    }
}
