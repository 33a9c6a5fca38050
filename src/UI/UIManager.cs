/*
 * A lazily created singleton that opens UI controls from prefabs and keeps track of them: any
 * number of popups in a list and at most one dialog. Opening gives a control the next ID and calls
 * OnOpen, then OnShow. Closing calls OnHide, then OnClose, and destroys its GameObject. Popups are
 * later found by that ID. Opening a dialog first closes the one already open.
 */
using System.Collections.Generic;
using UnityEngine;

namespace UI
{
    public class UIManager : MonoBehaviour
    {
        static UIManager _inst;

        public static UIManager inst
        {
            get
            {
                if (!_inst)
                    _inst = new GameObject("UIManager").AddComponent<UIManager>();
                return _inst;
            }
        }

        public Camera ui2DCamera;
        public Toast toast = new Toast();
        public Cloud Cloud = new Cloud();
        public List<Popup> popups = new List<Popup>();
        public Dialog dialog;
        int _nextId;

        void Awake()
        {
            // Every UIManager gets its own camera for the 2D UI as soon as it wakes.
            ui2DCamera = gameObject.AddComponent<Camera>();
        }

        // A copy of the prefab at that path, or a blank one named after the path where no script stands behind it.
        T Open<T>(string path, UIControler.UIParameter param) where T : UIControler
        {
            GameObject go = Resources.Load<GameObject>(path);
            // Without a prefab, the GameObject is named after the whole path, so
            // "AllianceWar/AllianceWarScoreRewardPopup" stays that name, as a test checks.
            T ui = go ? Instantiate(go).GetComponent<T>() : new GameObject(path).AddComponent<T>();
            // One counter serves popups and dialogs alike, so IDs start at 1 and are not reused.
            ui.ID = ++_nextId;
            ui.OnOpen(param);
            ui.OnShow(param);
            return ui;
        }

        void Close(UIControler ui, UIControler.UIParameter param)
        {
            ui.OnHide(param);
            ui.OnClose(param);
            Destroy(ui.gameObject);
        }

        public void OpenPopup(string path, UIControler.UIParameter param)
        {
            // The popup joins the list only after OnOpen and OnShow have run, so those calls
            // cannot yet find it in popups.
            popups.Add(Open<Popup>(path, param));
        }

        public void ClosePopup(int id, UIControler.UIParameter param)
        {
            // An unknown or already closed id does nothing.
            Popup popup = popups.Find(p => p.ID == id);
            if (popup != null)
            {
                popups.Remove(popup);
                Close(popup, param);
            }
        }

        public void CloseAllPopup(UIControler.UIParameter param)
        {
            // Iterates a copy because ClosePopup removes from popups; looping over the list itself
            // would fail once it changed.
            foreach (Popup popup in popups.ToArray())
                ClosePopup(popup.ID, param);
        }

        public void OpenDlg(string path, UIControler.UIParameter param, bool hideCity, bool useCloud, bool addToStack)
        {
            // The old dialog is closed with a null parameter first, which keeps the single dialog
            // slot.
            CloseDlg(null);
            dialog = Open<Dialog>(path, param);
        }

        public void CloseDlg(UIControler.UIParameter param)
        {
            Dialog current = dialog;
            // The field is cleared before closing, so a CloseDlg reached from OnHide or OnClose
            // finds no dialog and does not close it twice.
            dialog = null;
            if (current != null)
                Close(current, param);
        }
    }
}
