/// <summary>
/// The phase object shown between endTime and closeTime; it has no members of its own.
/// </summary>
public class AllianceWarFightCompleteState : AllianceWarBaseState
{
}
