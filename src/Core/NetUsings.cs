// The game's own namespaces that the network files (Core/GGameMsgProcess*, LoginNetLogicHandler) name only in
// `using` lines and use nothing from: each is declared here so that the `using` compiles (a namespace needs one
// type to exist; each holds one internal placeholder).

namespace BattleControlle { internal static class UsingOnly { } }
namespace CtlAudio { internal static class UsingOnly { } }
namespace GCGame { internal static class UsingOnly { } }
namespace GCGame.Table { internal static class UsingOnly { } }
namespace HotUIEnhancer { internal static class UsingOnly { } }
namespace com.brarotro.yuris { internal static class UsingOnly { } }
namespace com.lorlatra.battlemodule.bossfightpanel { internal static class UsingOnly { } }
namespace com.lorlatra.battlemodule.bosskill { internal static class UsingOnly { } }
namespace com.lorlatra.battlemodule.victorypanel { internal static class UsingOnly { } }
namespace com.lorlatra.battlemodule.WarningPanel { internal static class UsingOnly { } }
