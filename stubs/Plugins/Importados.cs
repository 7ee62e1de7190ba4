// Stand-ins of the namespaces that src/ only imports (pathfinding, UI widgets, fog, image
// effects, JSON): each holds one marker type so that the `using` lines compile.
namespace Pathfinding.RVO { public class RVOController : UnityEngine.MonoBehaviour { } }
namespace DevionGames.UIWidgets { public class UIWidget : UnityEngine.MonoBehaviour { } }
namespace VolumetricFogAndMist { public class VolumetricFog : UnityEngine.MonoBehaviour { } }
namespace UnityStandardAssets.ImageEffects { public class BlurOptimized : UnityEngine.MonoBehaviour { } }
namespace SimpleJSON { public class JSONNode { } }
