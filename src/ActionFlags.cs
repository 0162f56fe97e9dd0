/// <summary>
/// The action camera views a level can switch to.
/// </summary>
[System.Flags]
public enum ActionFlags
{
    None = 0
}
