/*
 * Opens the task popups on request through UIMgr. Each popup is loaded by prefab name and type
 * under the Canvas/MainCanvas/Prompt parent, with this object passed as the load listener. Awake
 * stores the component in the static Instance, so other code can reach it only after this object
 * has been awakened. The failure and finish callbacks are empty, so nothing further happens after
 * a panel loads or fails.
 */
using UnityEngine;

/// <summary>
/// 打开界面的管理器
/// </summary>
public class SL_TaskAllPanelOpenMgr : BaseUI, UIMgr.ILoadUIListener
{
	public static SL_TaskAllPanelOpenMgr Instance;						//静态本类

	protected override void OnInit()									//重写初始化
	{
		base.OnInit();													//调用基类初始化
	}
	
	private void Awake()												//Unity自带
	{
		Instance = this;												//初始化本类
	}
	
	public void OpenTalkPanel()											//打开与NPC交流面板
	{
		UIMgr.Instance.ShowUI("SL_TaskTalkPanel2018", typeof(SL_TaskNpcTalkPanel), "Canvas/MainCanvas/Prompt", this, null, false);
	}
	
	public void OpenCommitMatOrCurPanel()								//打开提交材料或货物界面
	{
		UIMgr.Instance.ShowUI("SL_TaskDeliverMaterialPanel", typeof(SL_TaskDeliverMaterialPanel), "Canvas/MainCanvas/Prompt", this, null, false);
	}
	
	public void OpenCommitBiologyPanel()								//打开提交生物界面
	{
		UIMgr.Instance.ShowUI("SL_TaskDeliverBiologyPanel", typeof(SL_TaskDeliverBiologyPanel), "Canvas/MainCanvas/Prompt", this, null, false);
	}
	
	public void OpenChooseBiologyPanel()								//打开选择生物界面
	{
		// If the choose panel is already recorded as opened, it is shown again through its own
		// Instance instead of loading a second copy. The other open methods have no such check.
		if (MyDictionary.dicOpenedUI.ContainsKey("SL_TaskChooseBiologyPanel"))
		{
			SL_TaskChooseBiologyPanel.Instance.OpenAgain();
		}
		else
		{
			UIMgr.Instance.ShowUI("SL_TaskChooseBiologyPanel", typeof(SL_TaskChooseBiologyPanel), "Canvas/MainCanvas/Prompt", this, null, false);
		}
	}
	
	public void OpenGetAllDrawingPanel()								//打开获得所有图纸界面
	{
		UIMgr.Instance.ShowUI("SL_TaskGetAllDrawingPanel", typeof(SL_TaskGetAllDrawingPanel), "Canvas/MainCanvas/Prompt", this, null, false);
	}
	
	public void OpenMainAndSideTaskNew()								//打开主线支线任务界面，新UI样式
	{
		UIMgr.Instance.ShowUI("SystemTask2018", typeof(SystemTaskMgr), "Canvas/MainCanvas/Prompt", this, null, false);
	}
	
	//IUIListener成员
	public void Failure ()
	{
		//加载失败
	}
	public void FiniSh (BaseUI ui)
	{
	}
}
