/*
 * Periodically reveals a localized banner on a board. Each Oscillator secondEvent call advances a
 * counter, and every showtime+hidetime calls the banner width is tweened from zero to its measured
 * printed width, after which both are hidden three seconds later. Init must run first so that
 * width is known.
 */
using UnityEngine;
using System.Collections;

public class InfoBoard : MonoBehaviour
{
	public UILabel banner;
	public UISprite board;
	public int showtime;
	public int hidetime;

	private int boardwidth;

	public bool stop;
    private int tick;

    public void Init(string content)
    {
        banner.text = I2.Loc.ScriptLocalization.Get(content, true);
        boardwidth = (int)banner.printedSize.x;
        board.width = boardwidth + 85;
        OnShiftComplete();
    }

    void Ticks(int delta)
    {
        if (stop)
        {
            return;
        }
        tick++;
        // With showtime 10 and hidetime 20, the banner shows on ticks 30, 60 and 90, with a
        // 7-second tween followed by the 3-second hold.
        if (tick % (hidetime+showtime) == 0)
        {
            banner.gameObject.SetActive(true);
            banner.width = 0;
            board.gameObject.SetActive(true);
            Hashtable opts = iTween.Hash("from", 0, "to", 1, "time", showtime-3, "onupdate", "Shift", "oncomplete", "OnShiftComplete", "easetype", "Linear");
            iTween.ValueTo(gameObject, opts);
        }
    }

    public void Stop()
    {
        stop = true;
        iTween.Stop(gameObject);
        banner.gameObject.SetActive(false);
        board.gameObject.SetActive(false);
    }

    public void Resume()
    {
        if (stop)
        {
            stop = false;
            OnShiftComplete();
        }
    }
    void Shift(float value)
    {
    	banner.width = (int)(boardwidth*value);
    }
    
    void OnShiftComplete()
    {
    StartCoroutine(HideHint());
    }
    
    IEnumerator HideHint()
    {
		yield return new WaitForSeconds(3f);
    	banner.gameObject.SetActive(false);
    	board.gameObject.SetActive(false);
    }

    void OnEnable()
    {
        Oscillator.Instance.secondEvent += Ticks;
    }

    void OnDisable()
    {
        // The check skips unsubscribing when no Oscillator instance is available.
        if (Oscillator.IsAvailable)
        {
            Oscillator.Instance.secondEvent -= Ticks;
        }
    }
}
