// Stand-in for the namespaces of SmartLocalization and P31RestKit, which the game imports but whose types it does not use.
namespace SmartLocalization
{
	internal static class Marker { }
}

namespace P31RestKit
{
	internal static class Marker { }
}
