// Stand-in for Unity's UnityEngine.AI namespace, imported by the game but unused: one placeholder type.
namespace UnityEngine.AI
{
	internal static class UnusedNavigationPlaceholder
	{
	}
}
