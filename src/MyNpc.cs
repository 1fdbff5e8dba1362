/// <summary>
/// Plain public fields for one NPC's display, path, speed, prefab, story and audio settings, with
/// no behaviour.
/// </summary>
public class MyNpc
{
    public int npcID;
    public string npcName;
    public string npcPic;
    public int npcPathType;
    public float npcSpeedCoefficient;
    public string npcPrefabID;
    public string story_NpcBgID;
    public string story_NpcIntroduceID;
    public string story_NpcPortItemBgID;
    public string npcAudioClipID;
public float npcUIOffset_Y;
}
