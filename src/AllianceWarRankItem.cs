/*
 * Shows one row of an alliance-war ranking: SetData fills the labels from one entry, marks the
 * player's own alliance and current kingdom, and restores whether the row was expanded. The
 * expanded state lives in a static dictionary keyed by war start time and alliance id, so it
 * outlasts any single row object. Opening or closing swaps two child roots and asks the owning
 * UITable to lay its rows out again. SetData must run before any click handler, since they all
 * read the stored war and entry data.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;

public class AllianceWarRankItem : MonoBehaviour
{
	[SerializeField] private GameObject _rootShowWhenOpened;
	[SerializeField] private GameObject _rootShowWhenClosed;
	[SerializeField] private GameObject _rootSelfAllianceTag;
	[SerializeField] private UILabel _labelRank;
	[SerializeField] private UILabel _labelKingdom;
	[SerializeField] private UILabel _labelAllianceName;
	[SerializeField] private UILabel _labelScore;
	[SerializeField] private UILabel _labelLeaderName;
	[SerializeField] private UILabel _labelLanguage;
	[SerializeField] private UILabel _labelMemberCount;
	[SerializeField] private UILabel _labelPower;
	[SerializeField] private AllianceSymbol _allianceSymbol;
	[SerializeField] private UIButton _buttonTraceMemberLocation;
    [SerializeField] private UIButton _buttonGoto;
    [SerializeField] private UISprite[] _allSpriteChangeColor;
    private AllianceWarRankData _allianceWarRankData;
	private AllianceWarRankItemData _allianceWarRankItemData;
	private UITable _container;

    // OpenState
    static Dictionary<string, bool> _openState = new Dictionary<string, bool>();
    static string GetOpenStateKey(int startTime, long allianceId)
    {
        // For example, start time 1000 and alliance 42 give "1000_42", so the same alliance in
        // another war keeps a separate state.
        return string.Format("{0}_{1}", startTime, allianceId);
    }

    static void SetOpenState(int startTime, long allianceId, bool openState)
    {
        string key = GetOpenStateKey(startTime, allianceId);
        // Removing first and adding only when open keeps at most one entry per key, and Add never
        // meets an existing key.
        if (_openState.ContainsKey(key))
        {
            _openState.Remove(key);
        }
        if (openState)
        {
            _openState.Add(key, true);
        }
    }

    static bool GetOpenState(int startTime, long allianceId)
    {
        string key = GetOpenStateKey(startTime, allianceId);
        bool open = false;
        // When the key is missing, TryGetValue leaves open as false, so unknown rows start closed.
        _openState.TryGetValue(key, out open);
        return open;
    }
    // OpenState End

    public void SetData(AllianceWarRankData allianceWarRankData, AllianceWarRankItemData allianceWarRankItemData, UITable container)
	{
		this._allianceWarRankData = allianceWarRankData;
		this._allianceWarRankItemData = allianceWarRankItemData;
		this._container = container;
		
		_labelRank.text = _allianceWarRankItemData.Rank.ToString();
		_labelKingdom.text = string.Format("#{0}", _allianceWarRankItemData.Kingdom);
		_labelAllianceName.text = _allianceWarRankItemData.AllianceName;
		_labelScore.text = _allianceWarRankItemData.Score.ToString();
		_labelLeaderName.text = _allianceWarRankItemData.LeaderName;
		_labelLanguage.text = Language.Instance.GetLanguageName(_allianceWarRankItemData.Language);
		_labelMemberCount.text = string.Format("{0}/{1}", _allianceWarRankItemData.MemberCount, _allianceWarRankItemData.MaxMemberCount);
		_labelPower.text = _allianceWarRankItemData.Power.ToString();

        // The trace button appears only on rows for alliances other than the player's own.
        bool notSelfAlliance = PlayerData.inst.userData.AcAllianceId != _allianceWarRankItemData.AllianceId;
        _buttonTraceMemberLocation.gameObject.SetActive(notSelfAlliance);

		_allianceSymbol.SetSymbols(_allianceWarRankItemData.AllianceSymbol);

        // Goto is disabled when the row's kingdom is the world the player is already in.
        _buttonGoto.isEnabled = !(_allianceWarRankItemData.Kingdom == PlayerData.inst.userData.current_world_id);

        var labelColor = NGUIText.ParseColor32("FFD664FF", 0); // 金色

		if (_allianceWarRankItemData.AllianceId == PlayerData.inst.userData.AcAllianceId)
		{
			_rootSelfAllianceTag.SetActive(true);
            _labelAllianceName.color = labelColor;
		}         
        else
        {
			_rootSelfAllianceTag.SetActive(false);
        }

        // When the row's kingdom is the player's current world, every sprite in
        // _allSpriteChangeColor takes the same gold as the name label.
        if (_allianceWarRankItemData.Kingdom == PlayerData.inst.userData.current_world_id)
        {
            foreach (var item in _allSpriteChangeColor)
            {
                item.color = labelColor;
            }
        }

        // Reapplies the remembered state for this war and alliance, so a row that is refilled
        // keeps the state it had.
        ToggleOpenState(GetOpenState(this._allianceWarRankData.StartTime, _allianceWarRankItemData.AllianceId));
	}

    public void SetGotoButtonEnabled(bool enabled)
    {
        // SetData only toggles isEnabled, while this shows or hides the whole button object.
        _buttonGoto.gameObject.SetActive(enabled);
    }

    public void OnOpenButtonClicked()// 展开
    {
        SetOpenState(this._allianceWarRankData.StartTime, _allianceWarRankItemData.AllianceId, true);
        ToggleOpenState(true);
    }

    public void OnCloseButtonClicked()// 闭合
    {
        SetOpenState(this._allianceWarRankData.StartTime, _allianceWarRankItemData.AllianceId, false);
        ToggleOpenState(false);
    }

	public void OnTraceMemberPositionClicked()
	{
		Debug.LogError("OnTraceMemberPositionClicked");
        AllianceWarPayload.Instance.ShowAllianceTrack(_allianceWarRankItemData.AllianceId);
    }

	public void OnButtonGotoClicked()
	{
		Debug.LogError("OnButtonGotoClicked");
        // If the war's start time is still ahead of server time, a toast shows for 4 seconds and
        // no position is requested.
        if (_allianceWarRankData.StartTime > NetServerTime.inst.ServerTimestamp)
        {
            UIManager.inst.toast.Show(Utils.XLAT("toast_alliance_warfare_not_open"), null, 4f, true);
            return;
        }

        AllianceWarPayload.Instance.GetInvadePosition(PlayerData.inst.userData.uid, _allianceWarRankItemData.AllianceId, (bool ret, Coordinate location) =>
        {
            // A failed request does nothing. On success the cloud covers the screen, popups and
            // the dialog close and PVP mode is set before the cloud lifts and the view moves to
            // the returned location.
            if (ret)
            {
                UIManager.inst.Cloud.CoverCloud(()=>
                {
                    UIManager.inst.CloseAllPopup(null);
					UIManager.inst.CloseDlg(null);
                    GameEngine.Instance.CurrentGameMode = GameEngine.GameMode.PVPMode;

                    UIManager.inst.Cloud.PokeCloud(()=>
                    {
                        AllianceWarPayload.Instance.GotoTarget(location);
                    });
                });
			}
        });
    }

    protected void ToggleOpenState(bool open)
    {
        _rootShowWhenOpened.SetActive(open);
        _rootShowWhenClosed.SetActive(!open);
        // The table has to reposition because the two roots swapped above change what this row
        // shows.
        _container.repositionNow = true;
        _container.Reposition();
    }
}
