/*
 * Configuration row for one style of a native creature: unlock level, prototype bone id, rarity,
 * parts to buy, name and info language keys, display diamond reward and sort order. Every property
 * is a direct get and set of its backing field, with no range checks.
 */
using UnityEngine; 

public class MyOriginalStyleBiology {
	
		//原生生物ID
		private int originalBiologyID;
		
		//原生生物花色
		private string originalBiologyStyle;
		
		//花色名字
		private string styleNameLanguageID;
		
		//解锁等级
		private int unlockLevel;
		
		//原生生物原型ID
		private int boneID;
		
		//稀有度
		private int rare;
		
		//需要购买部件
		private string originalBiologyPartsID;
		
		//原生生物名字
		private string biologyNameLanguageID;
		
		//原生生物描述
		private string biologyInfoLanguageID;
		
		//馆中展示收益
		private int awardDiamond;

		//排序ID
		private int sortID;

		public MyOriginalStyleBiology(){
		
		}

		public int OriginalBiologyID{
			set{originalBiologyID=value;}
			get{return originalBiologyID;}
		}

		public string OriginalBiologyStyle{
			set{originalBiologyStyle=value;}
			get{return originalBiologyStyle;}
		}

		public string StyleNameLanguageID{
			set{styleNameLanguageID=value;}
			get{return styleNameLanguageID;}
		}

		public int UnlockLevel{
			set{unlockLevel=value;}
			get{return unlockLevel;}
		}

		public int BoneID{
			set{boneID=value;}
			get{return boneID;}
		}

		/// <summary>
		/// Rare is a plain int, with no enum or range enforced here.
		/// </summary>
		public int Rare{
			set{rare=value;}
			get{return rare;}
		}

		public string OriginalBiologyPartsID{
			set{originalBiologyPartsID=value;}
			get{return originalBiologyPartsID;}
		}

		public string BiologyNameLanguageID{
			set{biologyNameLanguageID=value;}
			get{return biologyNameLanguageID;}
		}

		public string BiologyInfoLanguageID{
			set{biologyInfoLanguageID=value;}
			get{return biologyInfoLanguageID;}
		}

		public int AwardDiamond{
			set{awardDiamond=value;}
			get{return awardDiamond;}
		}

		/// <summary>
		/// SortID is only stored here; any ordering by it is done by callers.
		/// </summary>
		public int SortID{
			set{sortID=value;}
			get{return sortID;}
		}
}
