/// <summary>
/// Integer codes shared by the SDK bridge: the steps of the test event flow, the command pair sent
/// with each event, and the language IDs.
/// </summary>
public enum EWCGTestEventIndex : int
{
    Launch              = 0,
    InputEmail,
    ClickOK,
    EmailError,
    EmailSuccess
}

public enum EWCGMainCommand : int
{
    SubGame             = 10
}

public enum EWCGSubGameCommand : int
{
    Event_TestIndex     = 1
}

public enum EWCGSupportedLanguageList : int
{
    English             = 0,
    Chinese,
    Russian,
    Turkey
}
