/*
 * Drives one selectable creature entry in the choose-creatures task panel. Init fills the entry
 * from a home creature record and its attribute array. A tap through ChooseThisItem adds or
 * removes the creature, with its gold and experience, from the shared totals on
 * SL_TaskChooseBiologyPanel.Instance. A creature in the Restore state cannot be chosen. While it
 * restores, Update counts its remaining time down each frame and folds in time spent paused,
 * recorded by OnApplicationPause. When the countdown ends, or diamonds are paid in
 * ImmediatelyRestore, RestoreFinish switches the entry to Rest and stores that state in the
 * database.
 */
using UnityEngine;
using UnityEngine.UI;

public class SL_TaskChoBioItem2018 : MonoBehaviour
{
	public BioIndentChoBioItem2018UI BioIndentChoBioItemUI;					//生物详细信息item，界面控件管理器
	private MyBiologyHome myBiologyHome;									//这条item内，生物信息
	private int[] bioAttribute;												//生物的所有属性
	private MyBiologyHomeBioState biologyState;								//这只生物的状态
	/// <summary>
	/// Seconds left until the restore ends. It counts down only while positive and while the state
	/// is Restore.
	/// </summary>
	private float surplusTime = 0f;											//这个生物剩余恢复时间
	/// <summary>
	/// Collects frame time so the countdown text and price refresh at most every 0.5 seconds.
	/// </summary>
	private float textshowTimer = 0f;										//文本显示timer
	private int diamondNumber = 0;											//这个生物，消耗的钻石
	private bool isSelected = false;										//是否被选中
	
	public bool isHaveSkill = false;										//有无技能
	public MyBiologySkill skill;											//技能
	private long pauseStartTime;											//应用失去焦点时间
	private long pauseEndTime;												//应用再次获得焦点时间
	/// <summary>
	/// The gap measured between pause and resume. Update applies it to the countdown once and then
	/// resets it to zero.
	/// </summary>
	private float backstageTime = 0f;										//应用不在游戏中的时间
	
	public MyBiologyHome HomeBiology		//属性
	{
		set
		{
			myBiologyHome = value;
		}
		get
		{
			return myBiologyHome;
		}
	}
	public int[] BioAttribute
	{
		set
		{
			bioAttribute = value;
		}
		get
		{
			return bioAttribute;
		}
	}
	public MyBiologyHomeBioState BiologyState
	{
		set
		{
			biologyState = value;
		}
		get
		{
			return biologyState;
		}
	}
	public float SurplusTime
	{
		set
		{
			surplusTime = value;
		}
		get
		{
			return surplusTime;
		}
	}
	public int DiamondNumber
	{
		set
		{
			diamondNumber = value;
		}
		get
		{
			return diamondNumber;
		}
	}
	public bool IsSelected
	{
		set
		{
			isSelected = value;
		}
		get
		{
			return isSelected;
		}
	}
	
	public void Init(MyBiologyHome _myBiologyHome, int[] _bioAttribute)	//刚实例化时，初始化本条item
	{
		//变量置为初始
		backstageTime = 0f;
		surplusTime = 0f;
		textshowTimer = 0f;
		diamondNumber = 0;
		isSelected = false;
		myBiologyHome = _myBiologyHome;
		bioAttribute = _bioAttribute;
		biologyState = _myBiologyHome.BiologyState;
		
		// The skill dictionary indexer throws if SkillID has no entry, so every positive ID must
		// be registered there.
		if (myBiologyHome.SkillID > 0)					//skillID大于0，有技能，进行相关显示
		{
			isHaveSkill = true;
			skill = MyDictionary.dicMyBiologySkill[myBiologyHome.SkillID];
			BioIndentChoBioItemUI.SkillGo.SetActive(true);
			BioIndentChoBioItemUI.SkillPic.sprite = MyPoolManager.instance.GetSprite(skill.SkillPicID);
		}
		else											//没有技能不进行显示
		{
			isHaveSkill = false;
			BioIndentChoBioItemUI.SkillGo.SetActive(false);
		}
		
		//第0位显示金币，第1位显示经验，其余为其他属性
		for (int i = 0; i < 8; i++)
		{
			// Indices 2 to 7 fill BiologyAttributeText 0 to 5, using names from str_AttriName 0 to
			// 5. The attribute array therefore needs at least eight values, and both arrays need
			// at least six. For i = 4 the text is name[2] plus attribute[4]. All six texts are
			// hidden here.
			if (i == 0)
			{
				BioIndentChoBioItemUI.GoldNumber.text = bioAttribute[i].ToString();
			}
			else if (i == 1)
			{
				// Experience shows BioAttribute[1], the same value the selection totals add.
				BioIndentChoBioItemUI.ExpNumber.text = bioAttribute[i].ToString();
			}
			else
			{
				BioIndentChoBioItemUI.BiologyAttributeText[i - 2].text = SL_TaskChooseBiologyPanel.Instance.str_AttriName[i - 2] + _bioAttribute[i];
				BioIndentChoBioItemUI.BiologyAttributeText[i - 2].gameObject.SetActive(false);
			}
		}
		
		//刚实例化时，默认展示上次滑动后的属性
		BioIndentChoBioItemUI.BiologyAttributeText[SL_TaskChooseBiologyPanel.Instance.lastChooseSixAttSortIndex].gameObject.SetActive(true);
		// Child 0 shown with child 1 hidden is the unselected look; ChooseThisItem swaps the two
		// when the entry is picked or dropped.
		BioIndentChoBioItemUI.ChooseImage.GetChild(0).gameObject.SetActive(true);
		BioIndentChoBioItemUI.ChooseImage.GetChild(1).gameObject.SetActive(false);
		
		// The shown name is the second '|'-separated part of BiologyID, so an ID with no '|' makes
		// index 1 out of range. For "a|b|c" the name is b.
		BioIndentChoBioItemUI.BiologyName.text = myBiologyHome.BiologyID.Split(new char[] { '|' })[1];

		//添加生物形象
		AddBiology();
		
		//根据状态，显示对应显示状态
		if (biologyState == MyBiologyHomeBioState.Restore)
		{
			RestoreStateShow();
			//恢复中，计算恢复倒计时
			surplusTime = myBiologyHome.RestoreEndTimeStamp - MyTools.GetCurrentTimeStamp();
			// Remaining time is the end stamp minus now. A negative result means the restore ended
			// while the list was closed, so the entry goes straight to Rest and the database is
			// updated.
			if (surplusTime < 0f)	//如果倒计时已结束，显示恢复结束状态
			{
				RestoreFinish();
			}
			else					//否则显示倒计时中显示状态
			{
				// Adding 1 before truncating rounds the seconds up. With 4.3 s left, 5 is passed
				// to the formatter, so the passed value never reaches 0 while time remains.
				BioIndentChoBioItemUI.RestoringSurTime.text = MyTools.CountDown_OneBlank((int)(surplusTime + 1f));	//刷新界面文本
				diamondNumber = MyTools.AccelerateDiamond((int)surplusTime);	//计算消耗钻石数
				//显示消耗钻石数
				for (int i = 0; i < BioIndentChoBioItemUI.DiamondNumber.Length; i++)
				{
					BioIndentChoBioItemUI.DiamondNumber[i].text = diamondNumber.ToString();
				}
			}
		}
		else
		{
			RestStateShow();
		}
	}
	
	private void AddBiology()										//刷新时，添加生物形象
	{
		Transform point;
		
		//根据BoneID,确定躯干，以及显示对应UI元素
		if (myBiologyHome.BoneID == 0)								//boneid为0，人形躯干，显示人形部件
		{
			// A body already under this anchor is reused instead of taking another from the pool,
			// so calling this again does not add a second body.
			if (BioIndentChoBioItemUI.Humanoid_Point.childCount == 0)
			{
				point = MyPoolManager.instance.GetGameObj(MyData.imageBio[myBiologyHome.BoneID], BioIndentChoBioItemUI.Humanoid_Point).transform;//人形躯干
			}
			else
			{
				point = BioIndentChoBioItemUI.Humanoid_Point.GetChild(0);
			}
			MyTools.ChangCloth_Image(point, myBiologyHome.PartsID, 0.48f);	//添加生物身体图片，注明缩放比
			BioIndentChoBioItemUI.Humanoid_Point.gameObject.SetActive(true);
			BioIndentChoBioItemUI.FourFoot_Point.gameObject.SetActive(false);
		}
		else if (myBiologyHome.BoneID == 1)							//boneid为1，四足躯干，显示四足部件
		{
			if (BioIndentChoBioItemUI.FourFoot_Point.childCount == 0)
			{
				point = MyPoolManager.instance.GetGameObj(MyData.imageBio[myBiologyHome.BoneID], BioIndentChoBioItemUI.FourFoot_Point).transform;//四足躯干
			}
			else
			{
				point = BioIndentChoBioItemUI.FourFoot_Point.GetChild(0);
			}
			MyTools.ChangCloth_Image(point, myBiologyHome.PartsID, 0.52f);	//添加生物身体图片，注明缩放比
			BioIndentChoBioItemUI.Humanoid_Point.gameObject.SetActive(false);
			BioIndentChoBioItemUI.FourFoot_Point.gameObject.SetActive(true);
		}
		else
		{
			// An unknown BoneID removes the whole entry. Unity's Destroy takes effect at the end
			// of the frame, so the rest of Init still runs on this object.
			point = null;
			Destroy(gameObject);
		}
		if (point != null)
		{
			point.localPosition = new Vector3(0f, 0f, 0f);
		}
	}
	
	private void RestoreStateShow()									//根据生物状态，显示UI元素
	{
		BioIndentChoBioItemUI.RestBackground.gameObject.SetActive(false);
		BioIndentChoBioItemUI.RestoreBackground.gameObject.SetActive(true);
		BioIndentChoBioItemUI.ChooseImage.gameObject.SetActive(false);
		BioIndentChoBioItemUI.AccelerateButton.gameObject.SetActive(true);
		BioIndentChoBioItemUI.Restoring.gameObject.SetActive(true);
		BioIndentChoBioItemUI.RestoringSurTime.gameObject.SetActive(true);
		if (isHaveSkill)
		{
			BioIndentChoBioItemUI.SkillBg.color = new Color32( 225, 163, 146, 255 );
		}
		BioIndentChoBioItemUI.BiologyName.color = new Color32( 163, 89, 71, 255 );
		BioIndentChoBioItemUI.GoldNumber.color = new Color32( 163, 89, 71, 255 );
		BioIndentChoBioItemUI.ExpNumber.color = new Color32( 163, 89, 71, 255 );
		for (int i = 0; i < BioIndentChoBioItemUI.BiologyAttributeText.Length; i++)
		{
			BioIndentChoBioItemUI.BiologyAttributeText[i].color = new Color32( 163, 89, 71, 255 );
		}
	}
	
	private void RestStateShow()									//根据生物状态，显示UI元素
	{
		BioIndentChoBioItemUI.RestBackground.gameObject.SetActive(true);
		BioIndentChoBioItemUI.RestoreBackground.gameObject.SetActive(false);
		BioIndentChoBioItemUI.ChooseImage.gameObject.SetActive(true);
		BioIndentChoBioItemUI.AccelerateButton.gameObject.SetActive(false);
		BioIndentChoBioItemUI.Restoring.gameObject.SetActive(false);
		BioIndentChoBioItemUI.RestoringSurTime.gameObject.SetActive(false);
		if (isHaveSkill)
		{
			BioIndentChoBioItemUI.SkillBg.color = new Color32( 227, 206, 162, 255 );
		}
		BioIndentChoBioItemUI.BiologyName.color = new Color32( 116, 93, 54, 255 );
		BioIndentChoBioItemUI.GoldNumber.color = new Color32( 116, 93, 54, 255 );
		BioIndentChoBioItemUI.ExpNumber.color = new Color32( 116, 93, 54, 255 );
		for (int i = 0; i < BioIndentChoBioItemUI.BiologyAttributeText.Length; i++)
		{
			BioIndentChoBioItemUI.BiologyAttributeText[i].color = new Color32( 116, 93, 54, 255 );
		}
	}
	
	void Update()													//Unity自带，帧更新
	{
		// Runs only while restoring with time left. Once RestoreFinish sets Rest and zero, the
		// per-frame work stops.
		if (biologyState == MyBiologyHomeBioState.Restore && surplusTime > 0f)	//生物恢复中，显示对应UI元素
		{
			//应用失去焦点时间，加起来
			if (backstageTime != 0f)
			{
				// Pause time is applied in one step. With 12.5 s left and 10 s away, 2.5 s remain.
				// If the pause overshoots, the clamp to 0 lets the deltaTime step below finish the
				// restore in this frame.
				surplusTime -= backstageTime;
				textshowTimer += backstageTime;
				//如果应用失去焦点期间，倒计时已结束，显示对应界面状态
				if (surplusTime < 0f)
				{
					surplusTime = 0f;
				}
				if (textshowTimer > 0.5f)
				{
					// Pushing the timer past 0.5 makes the text and price refresh in the same
					// frame as the resume.
					textshowTimer = 1f;
				}
				backstageTime = 0f;
			}
			
			surplusTime -= Time.deltaTime;
			textshowTimer += Time.deltaTime;

			//根据倒计时更新界面文字
			if (surplusTime <= 0f)
			{
				RestoreFinish();
			}
			else if(textshowTimer > 0.5f)
			{
				BioIndentChoBioItemUI.RestoringSurTime.text = MyTools.CountDown_OneBlank((int)(surplusTime + 1f));	//刷新界面文本
				//根据剩余时间，更新钻石数
				if (diamondNumber != MyTools.AccelerateDiamond((int)(surplusTime)))
				{
					diamondNumber = MyTools.AccelerateDiamond((int)(surplusTime));
					//显示消耗钻石数
					for (int i = 0; i < BioIndentChoBioItemUI.DiamondNumber.Length; i++)
					{
						BioIndentChoBioItemUI.DiamondNumber[i].text = diamondNumber.ToString();
					}
				}
				textshowTimer = 0f;
			}
		}
	}
	
	public void ImmediatelyRestore()		//立即恢复
	{
		//根据持有钻石数，扣费
		if ( MyTools.ExpendDiamond(diamondNumber) )
		{
			// Finishes only when ExpendDiamond reports success. Otherwise the countdown keeps
			// running.
			RestoreFinish();
		}
	}
	
	private void RestoreFinish()			//恢复结束，显示恢复完成状态
	{
		// Shows the rest look, including the choose marker. The Rest state set below lets
		// ChooseThisItem accept the creature.
		RestStateShow();
		textshowTimer = 0f;
		surplusTime = 0f;
		backstageTime = 0f;
		biologyState = MyBiologyHomeBioState.Rest;
		// The Rest state is stored first. The record is then read back by BiologyID and replaces
		// the cached one.
		SqliteMethodImplementation.GetInstance().UpdateOneBiologyState(myBiologyHome.BiologyID, MyBiologyHomeBioState.Rest.ToString());

		myBiologyHome = SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(myBiologyHome.BiologyID);
	}
	
	public void ChooseThisItem()			//选中该item
	{
		//恢复中，提示无法选择
		if (biologyState == MyBiologyHomeBioState.Restore)
		{
			WaitOpenHint.Instance.TextHint("恢复中");
			return;
		}
		
		//选中状态，点击则取消选中，选中状态标志，已选生物齐备数等-1
		if (isSelected)
		{
			// Deselecting subtracts exactly the gold and experience added on selection and removes
			// the ID, which keeps the panel totals and DicSelectedBio in step.
			BioIndentChoBioItemUI.ChooseImage.GetChild(0).gameObject.SetActive(true);
			BioIndentChoBioItemUI.ChooseImage.GetChild(1).gameObject.SetActive(false);
			isSelected = false;
			SL_TaskChooseBiologyPanel.Instance.CurrentChoBioNum -= 1;
			SL_TaskChooseBiologyPanel.Instance.CurrentGoldNum -= BioAttribute[0];
			SL_TaskChooseBiologyPanel.Instance.CurrentExpNum -= BioAttribute[1];
			SL_TaskChooseBiologyPanel.Instance.DicSelectedBio.Remove(myBiologyHome.BiologyID);
		}
		//未达到提交所有生物，选中则已选中，选中状态标志，已选生物齐备数等+1
		else if (SL_TaskChooseBiologyPanel.Instance.CurrentChoBioNum < SL_TaskChooseBiologyPanel.Instance.mySL_TaskCommitDemand.DemandNumber)
		{
			//如果该生物属于家乡生物，且仅仅剩余一个家乡生物，则不允许被选中
			if (SL_TaskChooseBiologyPanel.Instance.CurrentChoBioNum + 1 >= SL_TaskChooseBiologyPanel.Instance.bioNumInHome)
			{
				// Refuses any pick that would bring the count up to bioNumInHome. With 3 creatures
				// at home and 2 chosen, 2 + 1 >= 3 is refused, so at least one stays.
				WaitOpenHint.Instance.TextHint("提交就没有生物生产了");
				return;
			}
			BioIndentChoBioItemUI.ChooseImage.GetChild(0).gameObject.SetActive(false);
			BioIndentChoBioItemUI.ChooseImage.GetChild(1).gameObject.SetActive(true);
			isSelected = true;
			SL_TaskChooseBiologyPanel.Instance.CurrentChoBioNum += 1;
			SL_TaskChooseBiologyPanel.Instance.CurrentGoldNum += BioAttribute[0];
			SL_TaskChooseBiologyPanel.Instance.CurrentExpNum += BioAttribute[1];
			// Dictionary.Add throws on a duplicate key; the isSelected flag keeps this entry from
			// adding its ID twice.
			SL_TaskChooseBiologyPanel.Instance.DicSelectedBio.Add(myBiologyHome.BiologyID, myBiologyHome);
		}
		else                                    //否则提示提交队伍已满
		{
			WaitOpenHint.Instance.TextHint("队伍已满");
		}
	}

	void OnApplicationPause(bool isPause)	//应用暂停
    {
		//应用失去焦点，记录失去焦点的时间戳
		if (isPause)
		{
			pauseStartTime = MyTools.GetCurrentTimeStamp();
		}
		//应用获得焦点，记录获得焦点的时间戳，计算应用不在游戏中的时间
		else
		{
			pauseEndTime = MyTools.GetCurrentTimeStamp();
			// A zero start stamp means no pause was recorded, so no time is counted. A negative
			// gap is clamped to zero. The gap is later subtracted straight from the countdown,
			// alongside Time.deltaTime.
			backstageTime = pauseStartTime == 0 ? 0 : System.Convert.ToInt32(pauseEndTime - pauseStartTime);
			if (backstageTime < 0f)
			{
				backstageTime = 0f;
			}
		}
    }
}
