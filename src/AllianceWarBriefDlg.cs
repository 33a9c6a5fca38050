/*
 * Shows the alliance war ranking dialog. On open it asks the server for the score rank, decodes
 * the reply into an AllianceWarRankData and rebuilds one table row per ranked alliance from a
 * hidden template. A separate payload call fills the reward tip badge with the number of unclaimed
 * score rewards. A once-per-second subscription, added in OnOpen and removed in OnClose, keeps the
 * countdown status label current between rank reloads. UpdateUI runs once before the reply
 * arrives, drawing an empty list, and again after it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using I2.Loc;
using UI;

public class AllianceWarBriefDlg : Dialog
{
    [SerializeField]
    UIScrollView _scrollView;
    [SerializeField]
    UITable _contentContainer;
    [SerializeField]
    AllianceWarRankItem _allianceWarRankItemTemplate;
    [SerializeField]
    UILabel _labelKingdom;
    [SerializeField]
    UILabel _labelStatus;
    [SerializeField]
    UILabel _labelMyScore;
    [SerializeField]
    UIButton _buttonBackHome;
    [SerializeField]
    Camera _camera;
    [SerializeField]
    UIViewport _viewport;
    [SerializeField]
    GameObject _rewardTipGo;
    [SerializeField]
    UILabel _rewardTipCount;

    /// <summary>
    /// Starts empty, so the first UpdateUI in OnOpen draws no rows and a score of 0 until the rank
    /// reply is decoded.
    /// </summary>
    AllianceWarRankData _allianceWarRankData = new AllianceWarRankData();

    // cache the item to performance.
    List<AllianceWarRankItem> _allRankItem = new List<AllianceWarRankItem>();

    public override void OnOpen(UIControler.UIParameter orgParam = null)
    {
        base.OnOpen(orgParam);
        _viewport.sourceCamera = UIManager.inst.ui2DCamera;
        _camera.gameObject.SetActive(true);
        // The template stays inactive inside the container; only the clones made in CreateRankItem
        // are switched on.
        _allianceWarRankItemTemplate.gameObject.SetActive(false);

        Hashtable args = new Hashtable();
        // The reply comes back asynchronously through OnAllianceRankLoaded.
        RequestManager.inst.SendRequest("AC:getScoreRank", args, OnAllianceRankLoaded, true);

        AllianceWarPayload.Instance.LoadUserScoreRewardInfo(OnUserScoreUpdate);
        // Drawn at once from the current rank data, so the labels and status are filled before the
        // server answers.
        UpdateUI();

        // Paired with the removal in OnClose, so the status stops ticking once the dialog closes.
        Oscillator.Instance.secondEvent += OnSecondTick;
    }

    public override void OnClose(UIControler.UIParameter orgParam = null)
    {
        base.OnClose(orgParam);
        Oscillator.Instance.secondEvent -= OnSecondTick;
    }


    /// <summary>
    /// On failure the previously decoded data is kept, and the UI is redrawn from it.
    /// </summary>
    protected void OnAllianceRankLoaded(bool result, object data)
    {
        if (result)
        {
            _allianceWarRankData.Decode(data);
        }

        UpdateUI();
    }

    protected AllianceWarRankItem CreateRankItem()
    {
        var go = NGUITools.AddChild(_contentContainer.gameObject, _allianceWarRankItemTemplate.gameObject);
        go.SetActive(true);

        var item = go.GetComponent<AllianceWarRankItem>();
        // Tracked so the next DestroyAllRankItem call can remove it.
        _allRankItem.Add(item);

        return item;
    }

    protected void DestroyAllRankItem()
    {
        foreach (var item in _allRankItem)
        {
            // Unity's bool conversion skips items whose objects were already destroyed elsewhere.
            if (item && item.gameObject)
            {
                // Immediate destruction means the old rows are already gone when UpdateUI calls
                // Reposition later in the same frame.
                UnityEngine.Object.DestroyImmediate(item.gameObject);
            }
        }

        _allRankItem.Clear();
    }

    protected void UpdateUI()
    {
        // Full rebuild: each call discards every row and creates one per rank entry.
        DestroyAllRankItem();

        string targetAllianceName = string.Empty;

        foreach (var itemData in _allianceWarRankData.AllRankItemData)
        {
            var item = CreateRankItem();
            item.SetData(_allianceWarRankData, itemData, _contentContainer);

            // jump code here.
            if (itemData.Kingdom != PlayerData.inst.userData.world_id)
            {
                // The go button is offered only for alliances in a kingdom other than the player's
                // home world_id.
                item.SetGotoButtonEnabled(true);
            }
            else
            {
                item.SetGotoButtonEnabled(false);
            }

            // For a player abroad, the alliance ranked in the kingdom they are now in becomes the
            // target; if several entries share that kingdom, the last in rank order wins.
            if (PlayerData.inst.userData.IsForeigner)
            {
                if (itemData.Kingdom == PlayerData.inst.userData.current_world_id)
                {
                    targetAllianceName = itemData.AllianceName;
                }
            }
        }

        // Empty when the player is at home or no entry matches the current kingdom, and then the
        // kingdom label gets no suffix.
        if (!string.IsNullOrEmpty(targetAllianceName))
        {
            var param = new Dictionary<string, string>();
            param["0"] = targetAllianceName;
            targetAllianceName = ScriptLocalization.GetWithPara("toast_alliance_warfare_target_alliance", param, true);
        }

        var dicParam = new Dictionary<string, string>();
        dicParam["0"] = _allianceWarRankData.Score.ToString();
        _labelMyScore.text = ScriptLocalization.GetWithPara("toast_alliance_warfare_personal_score", dicParam, true);

        var dicParamKingdom = new Dictionary<string, string>();
        dicParamKingdom["0"] = "#" + PlayerData.inst.userData.current_world_id;
        string kingdomString = ScriptLocalization.GetWithPara("alliance_warfare_current_kingdom_name", dicParamKingdom, true);
        if (!string.IsNullOrEmpty(targetAllianceName))
        {
            // The [ff0000ff]…[-] pair is NGUI colour markup, so the target text shows in red after
            // the kingdom name.
            kingdomString = string.Format("{0}[ff0000ff]({1})[-]", kingdomString, targetAllianceName);
        }
        _labelKingdom.text = kingdomString;

        // Lay out the freshly created rows first, then return the scroll view to its start.
        _contentContainer.Reposition();
        _scrollView.ResetPosition();

        UpdateStatus();
    }

    public void OnButtonGoBackHomeClicked()
    {
        // Returning home only applies to a player who is abroad; anyone else gets a 4-second
        // toast.
        if (PlayerData.inst.userData.IsForeigner)
        {
            AllianceWarPayload.Instance.GotoBack();
            UIManager.inst.CloseDlg(null);
        }
        else
        {
            UIManager.inst.toast.Show(ScriptLocalization.Get("toast_alliance_warfare_return_inmotherland", true), null, 4f, true);
        }
    }

    public void OnButtonCloseClicked()
    {
        UIManager.inst.CloseDlg(null);
    }


    public void OnSecondTick(int delta)
    {
        UpdateStatus();
    }

    /// <summary>
    /// Before StartTime the label counts down to the start; from then on it counts down to the
    /// user's AcEndTime. Example: StartTime 1000 and server time 940 pass 60 seconds to FormatTime.
    /// </summary>
    protected void UpdateStatus()
    {
        long now = NetServerTime.inst.ServerTimestamp;
        if (now < _allianceWarRankData.StartTime)
        {
            int leftPrepareTimeInSeconds = _allianceWarRankData.StartTime - NetServerTime.inst.ServerTimestamp;
            var param = new Dictionary<string, string>();
            param.Add("0", Utils.FormatTime(leftPrepareTimeInSeconds, true, true));
            _labelStatus.text = ScriptLocalization.GetWithPara("alliance_warfare_preparing_status", param, true);
        }
        else
        {
            int leftTime = PlayerData.inst.userData.AcEndTime - NetServerTime.inst.ServerTimestamp;
            var param = new Dictionary<string, string>();
            param.Add("0", Utils.FormatTime(leftTime, true, true));
            _labelStatus.text = ScriptLocalization.GetWithPara("alliance_warfare_opened_status", param, true);
        }
    }
    public void OnScoreRewardClicked()
    {
        UIManager.inst.OpenPopup("AllianceWar/AllianceWarScoreRewardPopup", null);
    }

    /// <summary>
    /// Counts rewards whose threshold is strictly below the score and whose ID is not claimed.
    /// Example: score 500, thresholds 100, 500 and 800, with 100 claimed, gives 0, because 500 is
    /// not above 500. The badge hides at zero.
    /// </summary>
    private void OnUserScoreUpdate()
    {
        var score = AllianceWarPayload.Instance.UserScore;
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
        _rewardTipGo.SetActive(rewardCount > 0);
        _rewardTipCount.text = rewardCount.ToString();
    }
}
