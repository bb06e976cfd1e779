// The game's own namespaces that its files name only in `using` lines and use nothing from: each is declared
// here so that the `using` compiles (a namespace needs one type to exist; each holds one internal placeholder).

namespace Bps.Common.Net { internal static class UsingOnly { } }
namespace proto.common { internal static class UsingOnly { } }
namespace com.torlebex.xxjn.protobuf { internal static class UsingOnly { } }
namespace MSGPacket { internal static class UsingOnly { } }
