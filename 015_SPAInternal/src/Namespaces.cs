// Namespaces the set classes import; they hold no types yet.
namespace SPAInternal.DataAccess
{
}

namespace SPAInternal.Iconography
{
}
