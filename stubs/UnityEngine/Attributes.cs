// Stand-in for Unity's inspector and editor attributes: markers only.
namespace UnityEngine
{
	/// <summary>
	/// HeaderAttribute drops its text here, unlike Unity's, which keeps it in a header field.
	/// </summary>
	public class PropertyAttribute : System.Attribute
	{
	}

	[System.AttributeUsage(System.AttributeTargets.Field)]
	public sealed class SerializeField : System.Attribute
	{
	}

	[System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : PropertyAttribute
	{
		public HeaderAttribute(string header)
		{
		}
	}

	[System.AttributeUsage(System.AttributeTargets.Method, AllowMultiple = true)]
	public sealed class ContextMenu : System.Attribute
	{
		public ContextMenu(string itemName)
		{
		}
	}

	[System.AttributeUsage(System.AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : System.Attribute
	{
	}
}
