/// <summary>
/// Maps the server clock onto a war phase using three rising timestamps. Each bound is exclusive,
/// so at exactly startTime the phase is already FightStart, not Prepare.
/// </summary>
public class AllianceWarActivityData
{
    public enum AllianceWarState
    {
        Prepare,
        FightStart,
        FightComplete,
        End,
    }

    public int startTime;
    public int endTime;
    public int closeTime;

    // Preparing until the start, fighting until the end, complete until the close.
    public AllianceWarState GetAllianceWarState()
    {
        // The clock is read once so that all three checks compare against the same second.
        int now = NetServerTime.inst.ServerTimestamp;
        if (now < startTime)
            return AllianceWarState.Prepare;
        if (now < endTime)
            return AllianceWarState.FightStart;
        if (now < closeTime)
            return AllianceWarState.FightComplete;
        return AllianceWarState.End;
    }
}
