/// <summary>DiggingTree row: the tree prefab and the three materials (id, count) that clearing it costs.</summary>
public class MyTree
{
	public int treeID;
	public int[] costMaterialsID = new int[3];
	public int[] costMaterialsNum = new int[3];
	public string prefabName;
}
