// Stand-in for the Vungle SDK's AdFinishedEventArgs.
using System;

public class AdFinishedEventArgs : EventArgs
{
    public bool WasCallToActionClicked { get; set; }
    public bool IsCompletedView { get; set; }
}
