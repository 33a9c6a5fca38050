/*
 * Switches the war screen between four phase objects. SetState activates the object whose slot
 * matches the enum value and deactivates the other three, then tells the OnStateChangeTo listener.
 * Release drops both the listener and the war data.
 */
using System;
using UnityEngine;

public class AllianceWarStateManager : MonoBehaviour
{
    public AllianceWarPrepareState prepareState;
    public AllianceWarFightStartState fightStartState;
    public AllianceWarFightCompleteState fightCompleteState;
    public AllianceWarEndState endState;

    public Action<AllianceWarBaseState> OnStateChangeTo;
    public AllianceWarActivityData allianceWarData;

    public void InitData(AllianceWarActivityData data)
    {
        allianceWarData = data;
    }

    public void SetState(AllianceWarActivityData.AllianceWarState state, bool immediately)
    {
        // The slot order must match the enum order, so FightComplete (2) picks fightCompleteState.
        // All four fields must be assigned.
        AllianceWarBaseState[] states = { prepareState, fightStartState, fightCompleteState, endState };
        AllianceWarBaseState target = states[(int)state];
        foreach (AllianceWarBaseState item in states)
            item.gameObject.SetActive(item == target);
        if (OnStateChangeTo != null)
            OnStateChangeTo(target);
    }

    public void Release()
    {
        OnStateChangeTo = null;
        allianceWarData = null;
    }
}
