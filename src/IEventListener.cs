using UnityEngine;

/// <summary>
/// 通用的事件监听器
/// </summary>
public interface IEventListener {
	/// <summary>
	/// 处理事件
	/// </summary>
	/// <param name="id">事件ID</param>
	/// <param name="param1">param1</param>
	/// <param name="param2">param2</param>
	/// <returns>如果事件没处理，返回false</returns>
	bool HandleEvent(int id, object param1, object param2);

	/// <summary>
	/// 监听器的处理优先级 越小 越优先
	/// </summary>
	int EventPriority();
}
