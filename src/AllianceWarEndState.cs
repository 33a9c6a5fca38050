/// <summary>
/// The phase object shown from closeTime on; it has no members of its own.
/// </summary>
public class AllianceWarEndState : AllianceWarBaseState
{
}
