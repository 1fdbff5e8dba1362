using UnityEngine;

/// <summary>
/// Each kind has a fixed int value; changing one remaps every stored or cast number.
/// </summary>
public enum AchievementType : int
{
	Design = 0,					//装修次数
	ProduceBiology = 1,			//生物合成
	Building = 2,				//建筑物数量
	FinishIndentTask = 3,		//完成任务
	CollectGold = 4,			//收集金币
	BuyEgg = 5,					//购买扭蛋
	BpStar = 6,					//BP星级
	BpUp = 7,					//BP升阶
	SellBiology = 8,			//出售生物
	BuyBigGiftBag = 9,			//购买大份礼包
	Popularity = 10,			//声望
	DecorationType = 11,		//拥有装饰物品类组件
	DecorationNumber = 12,		//拥有装饰物品数量
	SellMaterial = 13,			//出售素材生物
	BiologyWork = 14,			//生物打工任务
	CollectNpcIntroduction = 15,//英雄集册
	FinishStoryTaskNumber = 16,	//累计完成故事任务
	PlayLevel = 17,				//关卡完成度
	LetterNumber = 18,			//已存在的信件数量
	FinishAchievementNumber = 19,//完成成就数量
	ClaimBigReward = 20,		//领取大活动奖励
	AddFriendNumber = 21,		//好友数量
}
