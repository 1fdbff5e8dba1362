/*
 * Pool contract that takes an ILambdaObject back through Release.
 */
using UnityEngine;

public interface ILambdaObjectPool
{
    void Release(ILambdaObject element);
}
