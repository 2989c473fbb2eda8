/*
 * Outgoing payload for the test-event command. makeData fills a new instance with the event index,
 * the current time, the given email and two fixed URLs. The access manager serializes the instance
 * with JsonMapper into the request's data field. The fields are private and are set only by
 * makeData.
 */
using System;

public class WCGGC2SDK_010_001_TestEventIndexOp
{
    private int                  _m_iEventIndex;
    private String               _m_sOpTime;
    private String               _m_sEmail;
    private String               _m_sFansUrl;
    private String               _m_sEventUrl;

    public WCGGC2SDK_010_001_TestEventIndexOp()
    {
    }

    public int eventIndex                                       { get { return _m_iEventIndex; } }
    public String opTime                                        { get { return _m_sOpTime; } }
    public String email                                         { get { return _m_sEmail; } }
    public String fansURL                                       { get { return _m_sFansUrl; } }
    public String eventURL                                      { get { return _m_sEventUrl; } }

    /// <summary>
    /// _email defaults to empty, so the Launch and InputEmail events send an empty email.
    /// </summary>
    public static WCGGC2SDK_010_001_TestEventIndexOp makeData(EWCGTestEventIndex _eventIndex, String _email="")
    {
        // This is the elapsed time since the Unix epoch, measured in UTC.
        TimeSpan t = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);

        WCGGC2SDK_010_001_TestEventIndexOp instance    = new WCGGC2SDK_010_001_TestEventIndexOp();
        instance._m_iEventIndex                        = (int)_eventIndex;
        // TotalSeconds is a double, so the string keeps fractional seconds, for example "1.5", and
        // follows the current culture's number format.
        instance._m_sOpTime                            = Convert.ToString(t.TotalSeconds);
        instance._m_sEmail                             = _email;
        instance._m_sFansUrl                           = "http://portal.example/Source/index/type/901";
        instance._m_sEventUrl                          = "http://portal.example/Guide/index";

        return instance;
    }
}
