/*
 * Resource load callback: Finish receives the loaded asset object, and Failure takes no arguments.
 */
using UnityEngine;

public interface IResLoadListener
{
	void Finish(object asset);
	void Failure();
}
