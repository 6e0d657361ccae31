// Stand-in for IKVM's ikvm.internal namespace (the files import it): the caller identity type it holds.
namespace ikvm.@internal
{
    public sealed class CallerID
    {
    }
}
