/*
 * Wraps one OlxUserData object, exposed unchanged through the data property.
 */
namespace Obsalin;

public class OlxUser
{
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
