public enum EWCGTestEventIndex : int
{
    Launch              = 0,
    InputEmail,
    ClickOK,
    EmailError,
    EmailSuccess
}
