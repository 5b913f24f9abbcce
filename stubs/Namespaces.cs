// Stand-ins for namespaces the scripts name in their usings but use nothing of: Unity UI, Unity IAP
// and its Stores.
namespace UnityEngine.UI { internal class Unused { } }
namespace UnityEngine.Purchasing { internal class Unused { } }
namespace Stores { internal class Unused { } }
namespace CodeStage.AntiCheat.Time { internal class Unused { } }
