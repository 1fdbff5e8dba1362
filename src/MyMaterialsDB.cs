/// <summary>
/// Pairs a material ID with a count as two public fields.
/// </summary>
public class MyMaterialsDB 
{
    public int materialID;
    public int number;
    
}
