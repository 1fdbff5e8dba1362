/*
 * Contract for objects that receive a late-update callback with elapsed time.
 */
using UnityEngine;

public interface ILateUpdate
{
	void OnLateUpdate(float deltaTime);
}
