// Save-data rows (SqliteDIC), fields in the column order of their tables.

public class MyProductionBuildingDataBase
{
    public int BuildingID;
    public int BuildingNumberingID;
    public int BuildingLevel;
    public MyProductionBuildingState BuildingState;
    public string BiologyID;
    /// <summary>
    /// Both timestamps are long, the same type Util.GetCurrentTimeStamp returns.
    /// </summary>
    public long StartTimeStamp;
    public long HarvestTimeStamp;
    public int AccelerateTime;
    public int StoredMaterialNumber;
    public int BuildingPoint;
    public int Direction;
    public int SkillID;
}

public class MyProBioLine
{
    public int ProBioLineID;
    public int IsOpen;
    public long OpenTimeStamp;
}

public class MyProBioLocation
{
    public int ProLocationID;
    public int ProLineID;
    public int IsOpen;
    /// <summary>
    /// IsOpen, IsMaking and IsFinish are held as ints, not bools, and nothing in this record keeps
    /// them consistent with each other.
    /// </summary>
    public int IsMaking;
    public int IsFinish;
    public int BoneID;
    public string PartsID;
    public long TimeStamp_Start;
    public int TimeCost;
    public string BiologyId;
    public int Rare;
    public int SkillID;
}

// One creature row of the building's choose-creature list.
public class ProBuildingChoBio_BioData
{
    public MyBiologyHome bioHome;
    public int sortIndex;
    public bool isCurrentChoBio;
    public bool isCanUseSkill;
    public MyBiologySkill skill;
    /// <summary>
    /// No length is fixed here; whoever fills PriAttribute decides how many entries it holds.
    /// </summary>
    public float[] PriAttribute;
    public bool isSatisfy;
}
