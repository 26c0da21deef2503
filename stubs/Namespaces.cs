// Stand-in for the namespaces that the game's scripts only name in a using directive (Vuforia's
// tracking, and parts of the Unity engine): a namespace is seen across assemblies only with a type.
namespace Vuforia
{
    internal class Placeholder
    {
    }
}

namespace UnityEngine.SceneManagement
{
    internal class Placeholder
    {
    }
}

namespace UnityEngine.AI
{
    internal class Placeholder
    {
    }
}

namespace UnityEngine.Audio
{
    internal class Placeholder
    {
    }
}

namespace UnityEngine.SocialPlatforms
{
    internal class Placeholder
    {
    }
}
