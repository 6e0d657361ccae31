// Namespaces the set classes import; they hold no types yet.
namespace SPAInternal.DataAccess
{
}

namespace SPAInternal.Iconography
{
}

// Named in a using directive by 004; seen from another assembly only through a type it holds.
namespace SPAInternal.Modeling { internal static class NamespaceMarker { } }
