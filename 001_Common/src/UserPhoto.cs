/// <summary>
/// Upload states for a user photo, plus a state and URL pair that the constructor sets and other
/// code only reads.
/// </summary>
public enum PhotoState
{
    Invalid,
    WaitSelect,
    Selected,
    WaitSend,
    Uploading,
    UploadFail,
    Uploaded,
}

public class UserPhoto
{
    public	UserPhoto(PhotoState state, string url)
    {
        State 	= state;
        URL 	= url;
    }
        
    public PhotoState State { get; private set; }
    public string URL { get; private set; }
}
