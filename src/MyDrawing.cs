/*
 * Plain data record for one drawing. It holds the picture and name keys, open level, rarity and
 * star strings, the making and rank-up costs, six numeric attribute flags, a function key, the
 * chip count for a rank-up, and a timestamp, shown flag and price. No member has logic: every
 * property is a direct get/set and nothing is validated.
 */
using UnityEngine;

public class MyDrawing
{

    /// <summary>
    /// Rarity, star level, path type, the make and rank-up asset costs and the function id are
    /// stored as raw strings, so any number or list inside them is left to the code that reads
    /// them.
    /// </summary>
    int drawingID;
    //画图文件名
    string drawingPic;
    //draw的name
    string drawingNameID;
    //需要打开的章节等级
    int drawingOpenLevel;
    //品质
    string rarity;
    //星级
    string starLevel;
    /// <summary>
    /// 路径类型数量既价格
    /// </summary>
    string drawingPathTypeID;
    //Bone的ID
    int drawingBoneID;

    //制作此物品所需要的资产ID( (ID_个数）|(ID_个数）|(ID_个数）|(ID_个数）)
    string drawingMakeAssetCost;
    //突破碎片个数
    int drawingUpStartNumCoast;
    //突破消耗金额
    int drawingUpStartGoldCoast;
    //突破消耗资产
    string drawingUpStartAssetCoast;
    //制作文本说明
    int drawingMaking;
    //是否仓库初始摆放拥有
    int drawingAttribute1;
    //是否仓库可以摆放拥有
    int drawingAttribute2;
    //是否可找到碎片
    int drawingAttribute3;
    //是否可出售碎片
    int drawingAttribute4;
    //收藏登记
    int drawingAttribute5;
    //是否显示价格
    int drawingAttribute6;

    //功能码表ID
    string drawingFunctionID;
    //图纸碎片个数,满足升阶需求的碎片个数
    int chipAllNum;
    /// <summary>
    /// DrawingStemp is a long and IsShow an int, the same types as TimeStemp and IsShow in
    /// MyDrawingDB. No code here copies values between the two classes.
    /// </summary>
    long drawingStemp;
    int isShow;
    int price;

    /// <summary>
    /// The empty constructor leaves the strings null and the numbers 0 until each property is set.
    /// </summary>
    public MyDrawing()
    {
    }

    public int DrawingID
    {
        get { return drawingID; }
        set { drawingID = value; }
    }
    public string DrawingPic
    {
        get { return drawingPic; }
        set { drawingPic = value; }
    }
    public string DrawingNameID
    {
        get { return drawingNameID; }
        set { drawingNameID = value; }
    }
    public int DrawingOpenLevel
    {
        get { return drawingOpenLevel; }
        set { drawingOpenLevel = value; }
    }
    public string DrawingPathTypeID
    {
        get { return drawingPathTypeID; }
        set { drawingPathTypeID = value; }
    }
    public int DrawingBoneID
    {
        get { return drawingBoneID; }
        set { drawingBoneID = value; }
    }
    /// <summary>
    /// The block-bodied setter only stores the value, so the string keeps its ID_count pairs
    /// unparsed.
    /// </summary>
    public string DrawingMakeAssetCost
    {
        get { return drawingMakeAssetCost; }
        set
        {
            drawingMakeAssetCost = value;
        }
    }
    public int DrawingUpStartGoldCoast
    {
        get { return drawingUpStartGoldCoast; }
        set { drawingUpStartGoldCoast = value; }
    }
    public int DrawingUpStartNumCoast
    {
        get { return drawingUpStartNumCoast; }
        set { drawingUpStartNumCoast = value; }
    }
    public string DrawingUpStartAssetCoast
    {
        get { return drawingUpStartAssetCoast; }
        set { drawingUpStartAssetCoast = value; }
    }
    public int DrawingMaking
    {
        get { return drawingMaking; }
        set { drawingMaking = value; }
    }
    /// <summary>
    /// The six attribute flags are plain ints with no enforced range, so any value can be stored.
    /// </summary>
    public int DrawingAttribute1
    {
        get { return drawingAttribute1; }
        set { drawingAttribute1 = value; }
    }
    public int DrawingAttribute2
    {
        get { return drawingAttribute2; }
        set { drawingAttribute2 = value; }
    }
    public int DrawingAttribute3
    {
        get { return drawingAttribute3; }
        set { drawingAttribute3 = value; }
    }
    public int DrawingAttribute4
    {
        get { return drawingAttribute4; }
        set { drawingAttribute4 = value; }
    }
    public int DrawingAttribute5
    {
        get { return drawingAttribute5; }
        set { drawingAttribute5 = value; }
    }
    public int DrawingAttribute6
    {
        get { return drawingAttribute6; }
        set { drawingAttribute6 = value; }
    }
    public string DrawingFunctionID
    {
        get { return drawingFunctionID; }
        set { drawingFunctionID = value; }
    }
    public string Rarity
    {
        get { return rarity; }
        set { rarity = value; }
    }
    public string StarLevel
    {
        get { return starLevel; }
        set { starLevel = value; }
    }
    public long DrawingStemp
    {
        get { return drawingStemp; }
        set { drawingStemp = value; }
    }
    public int IsShow
    {
        get { return isShow; }
        set { isShow = value; }
    }
    public int ChipAllNum
    {
        get { return chipAllNum; }
        set { chipAllNum = value; }
    }
    /// <summary>
    /// Price is stored separately from DrawingAttribute6, and setting one does not affect the
    /// other.
    /// </summary>
    public int Price
    {
        get { return price; }
        set { price = value; }
    }
}
