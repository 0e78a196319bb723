// Only using lines name these namespaces.
namespace SegmentEngine.GameEngine.Base
{
}

namespace SegmentEngine.Enums
{
}
