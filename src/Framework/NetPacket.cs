/// <summary>One message with its wire id.</summary>
public class NetPacket
{
    public int id;
    public object message;

    public NetPacket(int id, object message)
    {
        this.id = id;
        this.message = message;
    }
}
