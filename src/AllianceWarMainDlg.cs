/*
 * Main alliance war dialog. OnOpen takes the activity data from its Parameter, reads the current
 * war state from it and hands both to the state manager, which reports later state changes back
 * through OnStateChangedTo. The score row starts hidden and is shown only for the prepare,
 * fight-start and fight-complete states. The payload callback fills the score label and the reward
 * badge, and OnClose releases the state manager.
 */
using System;
using UnityEngine;
using UI;

public class AllianceWarMainDlg : Dialog
{


    public class Parameter : Dialog.DialogParameter
    {
        public AllianceWarActivityData allianceWarData;
    }

    public UILabel title;
    public UIButton awardButton;

    public GameObject userScoreGo;
    public UILabel userScroeLabel;
    public GameObject userRewardTipGo;
    public UILabel userRewardTipCount;
    public AllianceWarStateManager stateManager;

    AllianceWarActivityData allianceWarData;
    AllianceWarActivityData.AllianceWarState state;

    public override void OnOpen(UIControler.UIParameter orgParam)
    {
        Parameter data = orgParam as Parameter;
        // Without a Parameter nothing is set up, including the payload load.
        if (data == null)
            return;

        AllianceWarPayload.Instance.LoadUserScoreRewardInfo(OnUserScoreUpdate);

        // Hidden until a state change shows it again.
        userScoreGo.SetActive(false);
        allianceWarData = data.allianceWarData;
        state = allianceWarData.GetAllianceWarState();
        InitState();

        UpdateUI();
    }

    private void InitState()
    {
        if (null != stateManager)
        {
            // Assigned before InitData and SetState, so the manager already has a target for any
            // change it reports.
            stateManager.OnStateChangeTo = OnStateChangedTo;
            stateManager.InitData(allianceWarData);
            stateManager.SetState(state, false);
        }
    }

    void UpdateUI()
    {
        title.text = Utils.XLAT("alliance_warfare_name");

    }


    public override void OnClose(UIControler.UIParameter orgParam)
    {
        stateManager.Release();
    }

    public void OnAwardButtonClicked()
    {
        UIManager.inst.OpenPopup("AllianceWar/AllianceRewardInstructionPopup", null);
    }

    public void OnScoreRewardClicked()
    {
        UIManager.inst.OpenPopup("AllianceWar/AllianceWarScoreRewardPopup", null);
    }

    /// <summary>
    /// Shows the raw score, then counts rewards with a threshold strictly below it that are not
    /// claimed, the same rule the brief dialog uses.
    /// </summary>
    private void OnUserScoreUpdate()
    {
        var score = AllianceWarPayload.Instance.UserScore;
        userScroeLabel.text = score.ToString();
        var infoList = ConfigManager.inst.DB_AllianceWarScoreReward.RewardInfoList;
        int rewardCount = 0;
        var claimedRewardList = AllianceWarPayload.Instance.ClaimedRewardList;
        foreach (var info in infoList)
        {
            if (score > info.ScoreReq && !claimedRewardList.Contains(info.ID))
            {
                rewardCount++;
            }
        }
        userRewardTipGo.SetActive(rewardCount > 0);
        userRewardTipCount.text = rewardCount.ToString();
    }


    private void OnStateChangedTo(AllianceWarBaseState targetState)
    {
        if (targetState is AllianceWarPrepareState ||
                targetState is AllianceWarFightStartState ||
                targetState is AllianceWarFightCompleteState)
        {
            userScoreGo.SetActive(true);
        }
        else
        {
            userScoreGo.SetActive(false);
        }
    }
}
