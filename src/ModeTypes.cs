/// <summary>
/// Game modes, saved by value: 0 is the level (mission) mode.
/// </summary>
public enum ModeTypes
{
	Level,
	Career
}
