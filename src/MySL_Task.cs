/// <summary>
/// A side-task table row; the fields marked for mode A apply only when SL_TaskMode is
/// SL_TaskMode.A.
/// </summary>
public class MySL_Task
{
	public int SL_TaskID;//支线任务ID
	public int SL_UnlockLevel;//解锁等级
	public int SL_TaskMode;//支线任务模式
	public string SL_DeliverTaskNpcType;//任务提交者Npc类型
	public string SL_TaskNameLangID;//任务名字
	public string SL_TaskHintLangID;//任务提示
	public string SL_TaskDescriptionLangID;//任务描述
	public string SL_TaskTargetLangID;//任务目标描述
	/// <summary>
	/// The three arrays below are read side by side, so each index makes one target; they need the
	/// same length.
	/// </summary>
	public int[] SL_TaskType;//任务类型（通用事件ID）
	public int[] SL_TaskEvent;//任务事件ID	
	public int[] SL_TaskTargetNum;//任务要求数量
	public string[] SL_TaskTarget;//任务目标（NPC类型or背包类型）
	public int SL_GiveOriginBioID;//模式A专用（原BioID）
	public string SL_BiologyDemand;//模式A专用（原始生物参数）
	public string[] SL_CurrencyReward;//货币奖励
	public int SL_Reward_DrawingID_Int;//图鉴奖励
	public int SL_Npc_Begin_ID;//对话开始前的Npc
	public string SL_Npc_Begin_Pos;//对话开始前的Npc的position	
	/// <summary>
	/// Each extra NPC entry pairs with the position at the same index in the matching _Pos array.
	/// </summary>
	public string[] SL_Npc_Begin_Additional;//对话开始前的额外Npc
	public string[] SL_Npc_Begin_Additional_Pos;//对话开始前的额外Npc的position
	public int SL_Npc_During_ID;//对话结束等待时的Npc
	public string SL_Npc_During_Pos;//对话结束等待时的Npc的pos
	public string[] SL_Npc_During_Additional;//对话过程中的额外Npc
	public string[] SL_Npc_During_Additional_Pos;//对话过程中的额外Npc的pos
	public int SL_Npc_End_ID;//任务提交后的Npc
	public string SL_Npc_End_Pos;//任务提交后的Npc的pos
	public string[] SL_Npc_End_Additional;//完成任务后的额外Npc
	public string[] SL_Npc_End_Additional_Pos;//完成任务后的额外Npc的pos
	public string[] SL_Talk_Begin;//任务对话前对话ID
	public string[] SL_Talk_During;//任务对话中对话ID
	public string[] SL_Talk_End;//任务对话后对话ID
	public string[] SL_OtherReward;//额外奖励
	public string[] SL_NeedSpecialTreatmentNpcID;//需要特殊处理的Npc
	public string[] SL_NeedSpecialTreatmentNpcPos;//需要特殊处理的Npc的pos
}
