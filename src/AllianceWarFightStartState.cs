/// <summary>
/// The phase object shown between startTime and endTime; it has no members of its own.
/// </summary>
public class AllianceWarFightStartState : AllianceWarBaseState
{
}
