/*
 * Object contract with OnGet and OnRelease hooks, paired with ILambdaObjectPool's Release.
 */
using UnityEngine;

public interface ILambdaObject
{
    void OnGet();

    void OnRelease();
}
