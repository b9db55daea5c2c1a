namespace TelleMex
{
    /// <summary>
    /// Adds one message to a form's log; used to hand a message from another thread to the form's
    /// own thread.
    /// </summary>
    public delegate void UpdateAddLog(string message);
}
