/*
 * Keeps one lazily created shared instance holding the material order slots, biology order slots
 * and warehouse creatures, which the order items index by slot number and other code reloads.
 */
using System.Collections.Generic;
public class IndentTask_Value
{
    private static IndentTask_Value instance;
    public List<Indent_MatIndent_DataBase> listIndent_MatIndent_DataBase = new List<Indent_MatIndent_DataBase>();
    public List<Indent_BioIndent_DataBase> listIndent_BioIndent_DataBase = new List<Indent_BioIndent_DataBase>();
    public List<MyBiologyHome> listMyBiologyHome = new List<MyBiologyHome>();
    /// <summary>
    /// 解决实例化此类的方法
    /// </summary>
    public static IndentTask_Value GetInstance()
    {
        if (instance == null)
        {
            instance = new IndentTask_Value();
        }
        return instance;
    }
}
