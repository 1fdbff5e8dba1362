/*
 * Internal contract that initializes from a login UserMsg response and later updates from any
 * message object.
 */
using UnityEngine;
using proto;
using ResponseUserMsg = proto.ResponseUserMsg;

internal interface VelbenoInterface
{	/// <summary>
	/// 初始化UI
	/// </summary>
	/// <param name="value">UserMsg</param>
	void initLogin(ResponseUserMsg.UserMsg value);

	void UpdateData(object msg);
}
