/*
 * Holds two unrelated things: static string keys for a value table, and per-instance tuning
 * numbers for NPC spawning and buying. Every key from Key_1 to Key_139 is set to "MyValue_" plus
 * its own number. MyGDEController indexes MyDictionary.dicMyValue with Key_121 and converts the
 * result with Convert.ToInt32. The keys are static but neither const nor readonly, so any code can
 * reassign them. The instance fields are reached only through plain properties.
 */
using UnityEngine;

public class MyValue
{
	/// <summary>
	/// The constructor sets nothing, so every instance property starts at zero until it is set.
	/// </summary>
	public MyValue ()
	{

	}

	/// <summary>
	/// Key_1 shows the naming rule that all keys follow: the field number matches the suffix, so
	/// Key_1 is "MyValue_1".
	/// </summary>
	public static string Key_1 = "MyValue_1";

	public static string Key_2 = "MyValue_2";

	public static string Key_3 = "MyValue_3";

	public static string Key_4 = "MyValue_4";

	public static string Key_5 = "MyValue_5";

	public static string Key_6 = "MyValue_6";

	public static string Key_7 = "MyValue_7";

	public static string Key_8 = "MyValue_8";

	public static string Key_9 = "MyValue_9";

	public static string Key_10 = "MyValue_10";

	public static string Key_11 = "MyValue_11";

	public static string Key_12 = "MyValue_12";

	public static string Key_13 = "MyValue_13";

	public static string Key_14 = "MyValue_14";

	public static string Key_15 = "MyValue_15";

	public static string Key_16 = "MyValue_16";

	public static string Key_17 = "MyValue_17";

	public static string Key_18 = "MyValue_18";

	public static string Key_19 = "MyValue_19";

	public static string Key_20 = "MyValue_20";

	public static string Key_21 = "MyValue_21";

	public static string Key_22 = "MyValue_22";

	public static string Key_23 = "MyValue_23";

	public static string Key_24 = "MyValue_24";

	public static string Key_25 = "MyValue_25";

	public static string Key_26 = "MyValue_26";

	public static string Key_27 = "MyValue_27";

	public static string Key_28 = "MyValue_28";

	public static string Key_29 = "MyValue_29";

	public static string Key_30 = "MyValue_30";

	public static string Key_31 = "MyValue_31";

	public static string Key_32 = "MyValue_32";

	public static string Key_33 = "MyValue_33";

	public static string Key_34 = "MyValue_34";

	public static string Key_35 = "MyValue_35";

	public static string Key_36 = "MyValue_36";

	public static string Key_37 = "MyValue_37";

	public static string Key_38 = "MyValue_38";

	public static string Key_39 = "MyValue_39";

	public static string Key_40 = "MyValue_40";

	public static string Key_41 = "MyValue_41";

	public static string Key_42 = "MyValue_42";

	public static string Key_43 = "MyValue_43";

	public static string Key_44 = "MyValue_44";

	public static string Key_45 = "MyValue_45";

	public static string Key_46 = "MyValue_46";

	public static string Key_47 = "MyValue_47";

	public static string Key_48 = "MyValue_48";

	public static string Key_49 = "MyValue_49";

	public static string Key_50 = "MyValue_50";

	public static string Key_51 = "MyValue_51";

	public static string Key_52 = "MyValue_52";

	public static string Key_53 = "MyValue_53";

	public static string Key_54 = "MyValue_54";

	public static string Key_55 = "MyValue_55";

	public static string Key_56 = "MyValue_56";

	public static string Key_57 = "MyValue_57";

	public static string Key_58 = "MyValue_58";

	public static string Key_59 = "MyValue_59";

	public static string Key_60 = "MyValue_60";

	public static string Key_61 = "MyValue_61";

	public static string Key_62 = "MyValue_62";

	public static string Key_63 = "MyValue_63";

	public static string Key_64 = "MyValue_64";

	public static string Key_65 = "MyValue_65";

	public static string Key_66 = "MyValue_66";

	public static string Key_67 = "MyValue_67";

	public static string Key_68 = "MyValue_68";

	public static string Key_69 = "MyValue_69";

	public static string Key_70 = "MyValue_70";

	public static string Key_71 = "MyValue_71";

	public static string Key_72 = "MyValue_72";

	public static string Key_73 = "MyValue_73";

	public static string Key_74 = "MyValue_74";

	public static string Key_75 = "MyValue_75";

	public static string Key_76 = "MyValue_76";

	public static string Key_77 = "MyValue_77";

	public static string Key_78 = "MyValue_78";

	public static string Key_79 = "MyValue_79";

	public static string Key_80 = "MyValue_80";

	public static string Key_81 = "MyValue_81";

	public static string Key_82 = "MyValue_82";

	public static string Key_83 = "MyValue_83";

	public static string Key_84 = "MyValue_84";

	public static string Key_85 = "MyValue_85";

	public static string Key_86 = "MyValue_86";

	public static string Key_87 = "MyValue_87";

	public static string Key_88 = "MyValue_88";

	public static string Key_89 = "MyValue_89";

	public static string Key_90 = "MyValue_90";

	public static string Key_91 = "MyValue_91";

	public static string Key_92 = "MyValue_92";

	public static string Key_93 = "MyValue_93";

	public static string Key_94 = "MyValue_94";

	public static string Key_95 = "MyValue_95";

	public static string Key_96 = "MyValue_96";

	public static string Key_97 = "MyValue_97";

	public static string Key_98 = "MyValue_98";

	public static string Key_99 = "MyValue_99";

	public static string Key_100 = "MyValue_100";

	public static string Key_101 = "MyValue_101";

	public static string Key_102 = "MyValue_102";

	public static string Key_103 = "MyValue_103";

	public static string Key_104 = "MyValue_104";

	public static string Key_105 = "MyValue_105";

	public static string Key_106 = "MyValue_106";

	public static string Key_107 = "MyValue_107";

	public static string Key_108 = "MyValue_108";

	public static string Key_109 = "MyValue_109";

	public static string Key_110 = "MyValue_110";

	public static string Key_111 = "MyValue_111";

	public static string Key_112 = "MyValue_112";

	public static string Key_113 = "MyValue_113";

	/// <summary>
	/// Key_114 is the last key without a purpose comment. Keys from 115 on are described one by
	/// one, and Key_128 is declared between Key_125 and Key_126.
	/// </summary>
	public static string Key_114 = "MyValue_114";
	//提供拜访信件的最大数量
	public static string Key_115 = "MyValue_115";
	//能赠送物资的id
	public static string Key_116 = "MyValue_116";
	//能赠送类优卷的id
	public static string Key_117 = "MyValue_117";
	//能赠送原生生物碎片的id
	public static string Key_118 = "MyValue_118";
	//赠送物资的总数量
	public static string Key_119 = "MyValue_119";
	//一次赠送的物资数量
	public static string Key_120 = "MyValue_120";
	//玩家等级达到该值触发旅行商
	public static string Key_121 = "MyValue_121";
	//旅行商出现的倍率
	public static string Key_122 = "MyValue_122";
	//旅行商持续时间
	public static string Key_123 = "MyValue_123";
	//旅行商的状态（出现、存在、消失）
	public static string Key_124 = "MyValue_124";
	//旅行商的类型
	public static string Key_125 = "MyValue_125";
	//旅行商的类型
	public static string Key_128 = "MyValue_128";
	//vip充值时间间隔
	public static string Key_126 = "MyValue_126";
	//vip充值时间
	public static string Key_127 = "MyValue_127";
	//供应链经验加成
	public static string Key_129 = "MyValue_129";
	//供应链经验
	public static string Key_130 = "MyValue_130";
	//客户挑战保留次数
	public static string Key_131 = "MyValue_131";
	//次数重置日期
	public static string Key_132 = "MyValue_132";
	//王者时间段
	public static string Key_133 = "MyValue_133";
	//实时保存服务器最近时间（备用）
	public static string Key_134 = "MyValue_134";
	//实时保存服务器最近时间（程序专用）
	public static string Key_135 = "MyValue_135";
	//发放vip卡时间的编号
	public static string Key_136 = "MyValue_136";
	//发放vip卡道具奖励的编号
	public static string Key_137 = "MyValue_137";
	//解锁地板其他主题的星数
	public static string Key_138 = "MyValue_138";
    //签到的存储名
    public static string Key_139 = "MyValue_139";
	//场景生物上限数量
	private int sceneNpcMaxNumber;


	//创建NPC的各项条件 seconds
	//0->N 在该范围内进行轮盘
	//最小间隔时间
	private float createNpcLong_Time;

	//改变创建npc的比率
	private float createNpcProbability;

	//下一个 在0.25到1秒生成一个NPC
	private float createNpcShort_Time;


	//随机逛街NPC购买物品概率 ,需要程序总和计算
	//需要购买
	private int buyMaterialNpcWeight;

	//需要购买生物
	private int buyBiologyNpcWeight;

	//不需要购买
	private int walkNpcWeight;
	
	//等待购买物资
	private float buyMatWaitTime_Yes;

	//没找到物资
	private float buyMatWaitTime_No;

	//NPC必定不买物资时间
	private float npcCertainNotBuyMatPro;

	//NPC购买物资概率
	private float npcBuyMatProbability;

	//一次购买物资最小值
	private int npcBuyMatOnceMinNumber;

	//一次购买物资最大值
	private int npcBuyMatOnceMaxNumber;

	//一次购买物资数量最大值(未使用)
	private int npcBuyMatTotleMaxNumber;

	/// <summary>
	/// Upper bound on NPCs in the scene, per the field comment; the setter stores any int
	/// unchanged, including zero or a negative value.
	/// </summary>
	public int SceneNpcMaxNumber{
		set{sceneNpcMaxNumber=value;}
		get{return sceneNpcMaxNumber;}
	}

	/// <summary>
	/// Float seconds for the long spawn interval, stored as given with no check against
	/// CreateNpcShort_Time.
	/// </summary>
	public float CreateNpcLong_Time{
		set{createNpcLong_Time=value;}
		get{return createNpcLong_Time;}
	}

	/// <summary>
	/// Float rate that adjusts NPC creation; no clamping to 0..1 is applied on set.
	/// </summary>
	public float CreateNpcProbability{
		set{createNpcProbability=value;}
		get{return createNpcProbability;}
	}

	/// <summary>
	/// Float seconds for the short spawn gap. The field comment gives 0.25 to 1 second, but the
	/// setter does not enforce that range.
	/// </summary>
	public float CreateNpcShort_Time{
		set{createNpcShort_Time=value;}
		get{return createNpcShort_Time;}
	}

	/// <summary>
	/// Integer weight rather than a percentage. The three NPC weights are independent ints, and
	/// nothing here makes them sum to a fixed total.
	/// </summary>
	public int BuyMaterialNpcWeight{
		set{buyMaterialNpcWeight=value;}
		get{return buyMaterialNpcWeight;}
	}

	/// <summary>
	/// Second of the three NPC weights, for NPCs that buy creatures; it is stored unchanged.
	/// </summary>
	public int BuyBiologyNpcWeight{
		set{buyBiologyNpcWeight=value;}
		get{return buyBiologyNpcWeight;}
	}

	/// <summary>
	/// Weight for NPCs that only walk; zero is accepted like any other value.
	/// </summary>
	public int WalkNpcWeight{
		set{walkNpcWeight=value;}
		get{return walkNpcWeight;}
	}

	/// <summary>
	/// Float wait time used when a material is found; BuyMatWaitTime_No covers the case where none
	/// is found.
	/// </summary>
	public float BuyMatWaitTime_Yes{
		set{buyMatWaitTime_Yes=value;}
		get{return buyMatWaitTime_Yes;}
	}

	/// <summary>
	/// Float wait time used when no material is found; it is independent of the Yes value, so
	/// either may be larger.
	/// </summary>
	public float BuyMatWaitTime_No{
		set{buyMatWaitTime_No=value;}
		get{return buyMatWaitTime_No;}
	}

	/// <summary>
	/// Float value for the period in which an NPC is certain not to buy materials, per its field
	/// comment; there is no range check.
	/// </summary>
	public float NpcCertainNotBuyMatPro{
		set{npcCertainNotBuyMatPro=value;}
		get{return npcCertainNotBuyMatPro;}
	}

	/// <summary>
	/// Float chance of an NPC buying materials; nothing here fixes whether it is a fraction or a
	/// percentage.
	/// </summary>
	public float NpcBuyMatProbability{
		set{npcBuyMatProbability=value;}
		get{return npcBuyMatProbability;}
	}

	/// <summary>
	/// Lower end of a single purchase; nothing here keeps it at or below NpcBuyMatOnceMaxNumber.
	/// </summary>
	public int NpcBuyMatOnceMinNumber{
		set{npcBuyMatOnceMinNumber=value;}
		get{return npcBuyMatOnceMinNumber;}
	}

	/// <summary>
	/// Upper end of a single purchase; it is set independently of both the minimum and
	/// NpcBuyMatTotleMaxNumber.
	/// </summary>
	public int NpcBuyMatOnceMaxNumber{
		set{npcBuyMatOnceMaxNumber=value;}
		get{return npcBuyMatOnceMaxNumber;}
	}

	/// <summary>
	/// Total purchase cap as an int, kept alongside the per-purchase bounds but stored with no link
	/// to them.
	/// </summary>
	public int NpcBuyMatTotleMaxNumber{
		set{npcBuyMatTotleMaxNumber=value;}
		get{return npcBuyMatTotleMaxNumber;}
	}
}
