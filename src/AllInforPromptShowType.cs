/*
 * String constants for left, right and top content under two prompt types; each value equals its
 * field name.
 */
using UnityEngine;

public class AllInforPromptShowType
{
    public const string Type_1_LeftContent = "Type_1_LeftContent";
    public const string Type_1_RightContent = "Type_1_RightContent";
    public const string Type_1_TopContent = "Type_1_TopContent";

    public const string Type_2_LeftContent = "Type_2_LeftContent";
    public const string Type_2_RightContent = "Type_2_RightContent";
    public const string Type_2_TopContent = "Type_2_TopContent";
}
