/// <summary>
/// The phase object shown before startTime; it has no members of its own.
/// </summary>
public class AllianceWarPrepareState : AllianceWarBaseState
{
}
