/// <summary>
/// Pairs an integer Code with an integer CommunicationId, both plain read-write properties that the
/// constructor sets to zero.
/// </summary>
public class Channel
{
    private int _Code;
    private int _CommunicationId;

    public int CommunicationId
    {
        get { return _CommunicationId; }
        set { _CommunicationId = value; }
    }

    public int Code
    {
        get { return _Code; }
        set { _Code = value; }
    }
    
    public Channel()
    {
        this.Code = 0;
        this.CommunicationId = 0;
    }

}
