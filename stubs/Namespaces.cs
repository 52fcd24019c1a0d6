// Stand-ins for namespaces that src only imports (using) and never uses: Anti-Cheat Toolkit,
// SimpleJSON, Uniject, CharacterAnimation, the publisher's Utilities.IapSQ/Server and Unity's
// SocialPlatforms.
namespace CodeStage.AntiCheat.ObscuredTypes
{
	internal static class ObscuredTypesNamespace
	{
	}
}

namespace SimpleJSON
{
	internal static class SimpleJSONNamespace
	{
	}
}

namespace Uniject
{
	internal static class UnijectNamespace
	{
	}
}

namespace CharacterAnimation
{
	internal static class CharacterAnimationNamespace
	{
	}
}

namespace Utilities.IapSQ
{
	internal static class IapSQNamespace
	{
	}
}

namespace Utilities.Server
{
	internal static class ServerNamespace
	{
	}
}

namespace UnityEngine.SocialPlatforms
{
	internal static class SocialPlatformsNamespace
	{
	}
}
