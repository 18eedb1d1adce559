// Namespaces that the first commit's files open and that hold nothing those files use.
namespace QUADATO.Harness.Actuator.Controllers
{
}

namespace QUADATO.Harness.Common.Hoops.Images
{
}

namespace QUADATO.Harness.Common.Hoops.Cameras
{
}

namespace QUADATO.Harness.Common.Hoops.Events
{
}

namespace QUADATO.Harness.Common.MathLib
{
}

namespace QUADATO.Harness.Common.MathLib.Geometries
{
}

namespace QUADATO.Harness.Common.Hoops.Util
{
}
