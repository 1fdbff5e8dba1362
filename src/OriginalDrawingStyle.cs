/*
 * String constants that name four drawing styles, compared as plain strings.
 */
using UnityEngine;

public class OriginalDrawingStyle
{
    public const string animal = "animal";
    public const string plant = "plant";
    public const string toy = "toy";
    public const string machine = "machine";
}
