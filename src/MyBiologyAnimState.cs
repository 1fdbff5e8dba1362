/// <summary>
/// Constants for creature animation states. None and Stand are 100 and 101, work idles and walk are
/// 1, 2 and 5, and production animations run from 11 to 18. The Cute strings name skeleton
/// animations. All the int values are distinct, so one int can hold any of these states without
/// ambiguity.
/// </summary>
public class MyBiologyAnimState
//2018版
{
		// 表示还不知道状态
		public const int None = 100;
		//不知道状态时默认待机状态
		public const int Stand = 101;
		//以下是生物工作专用动画
		public const int Liness_01 = 1;
		public const int Liness_02 = 2;

		//行走
		public const int Walk_01 = 5;

		//----------------------------------------
		//生物工作动作(需要几个生物动作动画，就添加几个生物状态)
		//----------------------------------------

		//表示播放香肠增殖动画
		public const int ProductionSausage = 11;
		//表示播放果汁
		public const int ProductionJuice = 12;
		//表示播放毛球(是除去毛线和毛衣的小毛球)
		public const int ProductionWoolball = 13;
		//表示播放电池
		public const int ProductionBattery = 14;
		//表示播放火腿
		public const int ProductionHam = 15;
		//表示播放果酱
		public const int ProductionJam = 16;
		//表示播放陶泥
		public const int ProductionClay = 17;
		//表示播放蓄电池
		public const int ProductionAccumulator = 18;
		//骨架动画需要
		//可爱
		public const string Cute_1 = "Cute_1";
		public const string Cute_2 = "Cute_2";
		public const string Cute_3 = "Cute_3";
		//可怕
		public const string Cute_4 = "Cute_4";
		public const string Cute_5 = "Cute_5";
		public const string Cute_6 = "Cute_6";
}
