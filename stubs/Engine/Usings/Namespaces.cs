// Stand-in for third-party plug-ins that the game's files name only in `using` lines and use nothing from: each namespace
// is declared once here so that the `using` compiles. A namespace needs one type to exist; each holds one internal placeholder.

namespace Boomlagoon.JSON { internal static class UsingOnly { } }                     // Boomlagoon JSON
namespace DG.Tweening.Plugins.Core.PathCore { internal static class UsingOnly { } }   // DOTween
namespace DG.Tweening.Plugins.Options { internal static class UsingOnly { } }         // DOTween
namespace DarkTonic.MasterAudio { internal static class UsingOnly { } }               // Master Audio
namespace LuaFramework { internal static class UsingOnly { } }                        // Lua framework (ToLua)
namespace LuaInterface { internal static class UsingOnly { } }                        // ToLua
namespace PathologicalGames { internal static class UsingOnly { } }                   // PoolManager
namespace PureMVC.Patterns { internal static class UsingOnly { } }                    // PureMVC
namespace Spine.Unity { internal static class UsingOnly { } }                         // Spine runtime
namespace SimpleFramework { internal static class UsingOnly { } }                     // uLua SimpleFramework
namespace XLua { internal static class UsingOnly { } }                                // xLua
namespace XNet.Libs.Utility { internal static class UsingOnly { } }                   // XNet
namespace com.ootii.Messages { internal static class UsingOnly { } }                  // ootii Message Dispatcher
