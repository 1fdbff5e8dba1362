using UnityEngine;

/// <summary>
/// Values run 0 to 5 with no gaps.
/// </summary>
public enum BioSkillBtnItemType : int
{
	access = 0, //access channel
	animal = 1, //animal
	plant = 2, //plant
	toy = 3, //toy
	machine = 4, //machine
	skill = 5 //skill
}
