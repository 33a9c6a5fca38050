/*
 * Animates a progress bar from its current value to a troop ratio and labels the percentage; Setup
 * records start, target and time, then Update eases the bar along curve for _ANIM_DURING_TIME
 * seconds.
 */
using UnityEngine;

public class ParadeGroundTroopsPercentProgress : MonoBehaviour {
    public UIProgressBar progress;
    public UILabel percentText;

    private float _startPercent;
    private float _targetPercent;
    private float _deltaPercent;
    private float _startTime;
    private bool _startAnim;

    public float _ANIM_DURING_TIME = 1.0f;
    public AnimationCurve curve;

    public void Setup(float maxPercent, float troopPercent, bool isTrap = false)
    {
        _startPercent = progress.value;
        // A zero maxPercent gives a target of 0 instead of dividing by zero; 30 of 60 gives 0.5.
        _targetPercent = (maxPercent != 0) ? (troopPercent / maxPercent) : 0;
        _deltaPercent = _targetPercent - _startPercent;
        _startTime = Time.time;
        _startAnim = true;
        if (!isTrap) {
            // The small addend stops float error from truncating a value like 28.9999 down to 28.
            percentText.text = string.Format("{0}%", (int)(troopPercent * 100 + 0.0001f));
        }
        else {
            // Traps show one decimal: 0.1234 gives 123 / 10 = 12.3%.
            percentText.text = string.Format("{0}%", (int)(troopPercent * 1000 + 0.0001f) / 10.0f);
        }
    }

    public void Update() {
        if (_startAnim) {
            if (Time.time - _startTime > _ANIM_DURING_TIME) {
                // Once time runs out, the bar is set to the exact target.
                progress.value = _targetPercent;
                _startAnim = false;
            }
            else {
                progress.value = _startPercent + _deltaPercent * curve.Evaluate((Time.time - _startTime) / _ANIM_DURING_TIME);
            }
        }
    }
}
