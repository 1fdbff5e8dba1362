using UnityEngine;

public class MyLikeClass
{
}

/// <summary>
/// 周点赞 属性
/// </summary>
public class LikeWeek
{
    //    11_1|5|...
    /// <summary>
    /// 表中对应id
    /// </summary>
    public int id;
    /// <summary>
    /// Raw packed text in the form shown above. Nothing here parses it.
    /// </summary>
    public string award;
}
/// <summary>
/// 总点赞 属性
/// </summary>
public class LikeAll
{
    //    id	levelName	number	Info	award	img
    public int level;
    public string levelName;
    public int number;
    public string info;
    public string award;
    public string img;
}
