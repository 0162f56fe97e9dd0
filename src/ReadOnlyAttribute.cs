using UnityEngine;

/// <summary>
/// Marks a field as shown but not editable in the inspector; nothing at run time.
/// </summary>
public class ReadOnlyAttribute : PropertyAttribute
{
}
