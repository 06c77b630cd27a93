namespace Obsalin;

public class OlxUser
{
    [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
    private OlxUserData _data;

    public OlxUserData data
    {
        get
        {
            return _data;
        }
        set
        {
            _data = value;
        }
    }
}
