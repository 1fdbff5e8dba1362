/// <summary>
/// Holds base experience values for material, biology and target tasks, and a gold base for target
/// tasks, as plain properties with no logic.
/// </summary>
public class TaskExpBase {
    private int materialIndentExpBase;
    private int biologyIndentExpBase;
    private int targetTaskExpBase;
    /// <summary>
    /// Target tasks alone carry a gold base alongside their experience base.
    /// </summary>
    private int targetTaskGoldBase;

    public int MaterialIndentExpBase {
        get {
            return materialIndentExpBase;
        }

        set {
            materialIndentExpBase = value;
        }
    }

    public int BiologyIndentExpBase {
        get {
            return biologyIndentExpBase;
        }

        set {
            biologyIndentExpBase = value;
        }
    }

    public int TargetTaskExpBase {
        get {
            return targetTaskExpBase;
        }

        set {
            targetTaskExpBase = value;
        }
    }

    public int TargetTaskGoldBase {
        get {
            return targetTaskGoldBase;
        }

        set {
            targetTaskGoldBase = value;
        }
    }
}
