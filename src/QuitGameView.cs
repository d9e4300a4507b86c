/*
 * Quit confirmation panel: it starts hidden, a specific event shows it, Cancel hides it again, and
 * Confirm quits the application.
 */
using UnityEngine;

public class QuitGameView : BaseUiView
{
    public GameObject ConfirmBtn;
    public GameObject CancelBtn;

    private void Awake()
    {
        UGUIEventListener.Get(ConfirmBtn).onClick += OnConfirmQuit;
        UGUIEventListener.Get(CancelBtn).onClick += OnCancel;

        // Show the panel whenever the shared event manager raises this numeric event id.
        AppMgr.Instance.EventMgr.AddListener(3625962777u, OnShow);

        // Hidden after the listeners are attached, so it stays invisible until the event fires.
        Hide();
    }

    private void OnShow(IEventData obj)
    {
        Show();
    }
    
    private void OnCancel(GameObject go)
    {
        Hide();
    }

    private void OnConfirmQuit(GameObject go)
    {
        Application.Quit();
    }

}
