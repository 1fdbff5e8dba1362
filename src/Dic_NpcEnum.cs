/// <summary>
/// Groups integer codes for NPC animation, path and type into classes that hold only constants, so
/// callers store and compare plain ints rather than enum values.
/// </summary>
public class NpcAnimationState
{
    public const int walk = 0;
    public const int stand = 1;
    public const int happy = 2;
    public const int unhappy = 3;

    /// <summary>
    /// Sits well outside the 0–3 animation codes above.
    /// </summary>
    public const int none = 100;
}

public class NpcPathState
{
    public const int appearPath = 1;
    public const int destroyPath = 2;
    public const int aStarPath = 3;
    public const int walkPath = 4;
    public const int enterShopPath = 5;
    public const int exitShopPath = 6;
}

public class NPCType
{
    public const int commonNpe = 100;
    public const int sideTaskNpc = 200;
    public const int sideTaskHintNpc = 300;
    public const int mainTaskNpc = 400;
    public const int LetterNpc = 500;

    /// <summary>
    /// A second range, 1–4, kept apart from the hundreds above.
    /// </summary>
    public const int walkNpc = 1;
    public const int buyBioNpc = 2;
    public const int buyResNpc = 3;
    public const int buybioAndResNpc = 4;
}
