/// <summary>
/// Holds one NPC story entry: the owning NPC ID, a string story ID, and language IDs for its title
/// and content, all behind plain properties.
/// </summary>
public class MyNpcStories
{
    private int npcID;
    /// <summary>
    /// A string ID, while NpcID is an int; the two are never combined here.
    /// </summary>
    private string id;
    private string title_LangID;
    private string content_LangID;

    public int NpcID
    {
        get
        {
            return npcID;
        }

        set
        {
            npcID = value;
        }
    }

    public string Id
    {
        get
        {
            return id;
        }

        set
        {
            id = value;
        }
    }

    public string Title_LangID
    {
        get
        {
            return title_LangID;
        }

        set
        {
            title_LangID = value;
        }
    }

    public string Content_LangID
    {
        get
        {
            return content_LangID;
        }

        set
        {
            content_LangID = value;
        }
    }
}
