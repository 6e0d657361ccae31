// Namespaces that the tool files import but take no type from; declaring them lets those
// using directives resolve.
namespace SPA.Tools.Objects { }
namespace SPA.Tools.Interfaces { }
namespace SPA.pculib { }
namespace SPA.Import { }
namespace Ascertain { }
namespace CommonDisplay.MVVMInfrastructure.Commands { }
namespace SPASALCommon { }
