/// <summary>
/// How well a gear shift was timed: none yet, good, perfect, bad (late) or early. Movement grades the
/// player's shifts with it; Computer keeps its own state in the same type.
/// </summary>
public enum shiftState
{
	Nill,
	Good,
	Perfect,
	Bad,
	Early
}
