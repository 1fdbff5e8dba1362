/*
 * Integer-backed enum with two prompt variants, numbered zero and one.
 */
using UnityEngine;

public enum AllInforPromptType : int 
{
    type_1 = 0,
    type_2 = 1,
}
