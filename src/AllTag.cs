using UnityEngine;

/// <summary>
/// Tag names kept as constants so every lookup shares one spelling. A value passed to CompareTag or
/// FindWithTag must match a tag in the project's tag list exactly, case included, and CompareTag
/// throws on an unknown tag. Some names differ from their values (DIYOperationPos is
/// "roleCenterPoint", flyPoint is "TopPlayerInformation"), so trace a tag by its value.
/// </summary>
public class AllTag {
    /// <summary>
    /// These are const, so each string is copied into callers at compile time. Renaming a constant
    /// does not rename the tag in the scene.
    /// </summary>
    public const string  limp = "limp";
    public const string  head = "head";
    public const string  body = "body";
    public const string  tail = "tail";
    public const string  face = "face";
    public const string  highest = "highest";
    public const string  change = "change";
	/// <summary>
	/// 幻影生物基座入口触发器
	/// </summary>
	public const string  biology_Boxs = "Biology_Boxs";
	/// <summary>
	/// 生物拼装基座触发器
	/// </summary>
	public const string  DIYOperationPos = "roleCenterPoint";
	/// <summary>
	/// 生物DIY展示点
	/// </summary>
	public const string  DIYShowPos = "roleDIYShow";
	/// <summary>
	/// 零件放置位置
	/// </summary>
	public const string  DIYPartpoint = "diyGridPoint";
	/// <summary>
	/// 游戏控制器
	/// </summary>
	public const string  GameController = "GameController";
	/// <summary>
	/// 选项按钮生成的预制体
	/// </summary>
	public const string  Prompt = "prompt";
	/// <summary>
	/// 场景特殊点
	/// </summary>
	public const string  specilPoint = "SpecialPoint";
	/// <summary>
	/// 通用关闭按钮
	/// </summary>
	public const string  closeBtn = "CloseBtn";
	/// <summary>
	/// 粒子特效父物体
	/// </summary>
	public const string  particleSystems = "ParticleSystems";
	/// <summary>
	/// NPC随机点
	/// </summary>
	public const string  NpcPoint = "NpcPoint";
	/// <summary>
	/// 生物随机点
	/// </summary>
	public const string  BioPoint = "BioPoint";
	/// <summary>
	/// 游戏摄像机上拍点
	/// </summary>
	public const string CameraPoint = "CameraPoint";
	/// <summary>
	/// 展览柜中的生物架
	/// </summary>
	public const string  sellBioShelf = "sellBioShelf";
	/// <summary>
	/// 主场景金币钻石飞往位置
	/// </summary>
	public const string  flyPoint = "TopPlayerInformation";
	/// <summary>
	/// 墙壁装饰
	/// </summary>
	public const string  wallDecoration = "WallDecoration";
	/// <summary>
	/// 壁纸
	/// </summary>
	public const string  wallpaper = "WallPaper";
	/// <summary>
	/// 地板
	/// </summary>
	public const string  floor = "Floor";
	/// <summary>
	/// 装饰物
	/// </summary>
	public const string ornamet = "Ornament";
	/// <summary>
	/// 游戏中的建筑的基础父物体
	/// </summary>
	public const string  inputBuilding = "InputBuilding";
	/// <summary>
	/// 树
	/// </summary>
    public const string tree = "Tree";

    /// <summary>
    /// 市场原材料摊
    /// </summary>
    public const string sellMaterialShelf = "sellMaterialShelf";
    /// <summary>
    /// 鼠标触发点
    /// </summary>
    public const string myTouch = "myTouch";
    /// <summary>
    /// 第一次再玩生产的基础建筑父物体
    /// </summary>
    public const string sceneProductionBuild = "sceneProductionBuild";
	/// <summary>
	/// 第一次再玩建筑的基础父物体
	/// </summary>
    public const string SceneBuild = "SceneBuild";
	/// <summary>
	/// 新手引导的容器
	/// </summary>
	public const string BeginnerCont = "BeginnerCont";
	/// <summary>
	/// 加载
	/// </summary>
	public const string loading="Loading";
	/// <summary>
	/// 金币获得浮动提示
	/// </summary>
	public const string flyGold = "GoldImage";
	/// <summary>
	/// 经验获得浮动提示
	/// </summary>
	public const string flyExp = "flyExp";
	/// <summary>
	/// 钻石获得浮动提示
	/// </summary>
	public const string flyDiamond = "flyDiamond";


}
