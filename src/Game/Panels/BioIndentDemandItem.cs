using UnityEngine;

/// <summary>
/// One demand cell of a creature order; the order panel fills its view.
/// </summary>
public class BioIndentDemandItem : MonoBehaviour
{
    public IndentBiologyDemandItemUI IndentBiologyDemandItemUI;
}
