/*
 * Shows a confirmation popup whose title, body and button label come from a Parameter passed to
 * OnShow, and runs an optional callback when it is dismissed. OnShow copies the parameter's fields
 * into private state, then fills the labels from that state. Each button handler asks the UI
 * manager to close the popup before invoking its stored callback.
 */
using UI;
using System;

public class LotteryDiyConfirmPopup : Popup
{
  public UILabel titleText;
  public UILabel contentText;
  public UILabel buttonText;

  private string _title;
  private string _content;
  private string _buttonText;
  private Action _onOkayButtonPressed;
  private Action _onCloseButtonPressed;

  public override void OnShow(UIControler.UIParameter orgParam)
  {
    base.OnShow(orgParam);
    // If the parameter is null or of another type, the values stored by an earlier show are kept
    // and shown again.
    Parameter parameter = orgParam as Parameter;
    if (parameter != null)
    {
      _title = parameter.title;
      _content = parameter.content;
      _buttonText = parameter.buttonText;
      _onOkayButtonPressed = parameter.onOkayButtonPressed;
      _onCloseButtonPressed = parameter.onCloseButtonPressed;
    }
    UpdateUI();
  }

  public void OnOkayBtnPressed()
  {
    // The close request is made before the callback runs, and a null callback is simply skipped.
    UIManager.inst.ClosePopup(ID, null);
    if (_onOkayButtonPressed != null)
      _onOkayButtonPressed();
  }

  public void OnCloseBtnPressed()
  {
    UIManager.inst.ClosePopup(ID, null);
    if (_onCloseButtonPressed != null)
      _onCloseButtonPressed();
  }

  private void UpdateUI()
  {
    titleText.text = _title;
    contentText.text = _content;
    buttonText.text = _buttonText;
  }

  public class Parameter : Popup.PopupParameter
  {
    public string title;
    public string content;
    public string buttonText;
    public Action onOkayButtonPressed;
    public Action onCloseButtonPressed;
  }
}
