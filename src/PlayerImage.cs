/// <summary>
/// Holds a single image name as a public string field.
/// </summary>
public class PlayerImage
{
    public string imgName;
}
