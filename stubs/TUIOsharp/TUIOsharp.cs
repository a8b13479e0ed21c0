// Stand-in for the TUIOsharp library: the scripts only name its namespaces, so each holds one
// empty marker type (a namespace without a type is not in an assembly).
namespace TUIOsharp { internal static class Marker { } }
namespace TUIOsharp.Entities { internal static class Marker { } }
namespace TUIOsharp.DataProcessors { internal static class Marker { } }
