/*
 * Generates, stores and refreshes two kinds of order slots: material orders, which ask for
 * randomly weighted materials, and creature orders, which ask for bred creatures with random bone,
 * art-category, drawing or attribute demands. Awake registers the singleton, parses the per-slot
 * unlock levels, then runs PlayerUpEvent for the current grade. PlayerUpEvent inserts a generated
 * order for each unlocked slot that has no row yet. The two public wrappers regenerate a slot
 * whose NpcID is -1 and write it back. The IndentTask_Value lists act as an in-memory cache of the
 * database and are reloaded after every write, because NPC selection reads them to avoid giving
 * two orders to the same NPC.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine;

public class IndentTaskManager : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so if several instances exist the one whose Awake ran last is the one
    /// referenced.
    /// </summary>
    public static IndentTaskManager instance;

    private void Awake()
    {
        // The thresholds must be parsed before PlayerUpEvent, which iterates matIndent_OpenLevel
        // and bioIndent_OpenLevel and would throw on null arrays.
        instance = this;
        Indent_OpenLevelInit();
        PlayerUpEvent(MyData.player.Grade);
    }

    #region 获取原料订单所有数据写到数据库上

    public void GetMatIndent_DataBase()
    {
        // Clear empties the previous list object before the field is pointed at the freshly
        // queried list, so any code still holding the old reference sees it empty rather than
        // stale.
        IndentTask_Value.GetInstance().listIndent_MatIndent_DataBase.Clear();
        IndentTask_Value.GetInstance().listIndent_MatIndent_DataBase = SqliteMethodImplementation.GetInstance().GetMyIndent_MatIndent_All();
    }

    public void GetBioIndent_DataBase()
    {
        IndentTask_Value.GetInstance().listIndent_BioIndent_DataBase.Clear();
        IndentTask_Value.GetInstance().listIndent_BioIndent_DataBase = SqliteMethodImplementation.GetInstance().GetMyIndent_BioIndent_All();
    }

    public void RefreshMyBiologyHomeBioDB()
    {
        IndentTask_Value.GetInstance().listMyBiologyHome.Clear();
        IndentTask_Value.GetInstance().listMyBiologyHome = SqliteMethodImplementation.GetInstance().GetAllMyBiologyHomeBioToIndent();
    }
    /// <summary>
    /// 获得养育生物订单订单之前需要获取养育生物数据库
    /// </summary>
    /// <returns></returns>
    public List<MyBiologyHome> GetMyBiologyHomeBioDB()
    {
        // Returns the cached list as last loaded by RefreshMyBiologyHomeBioDB; it does not query
        // the database itself.
        return IndentTask_Value.GetInstance().listMyBiologyHome;
    }
    #endregion

    #region 获取新订单

    public void GetNewMaterialIndent(Indent_MatIndent_DataBase matIndent_DataBase)
    {
        // Only a slot whose NpcID is -1 is regenerated; a slot that still has an NPC is left
        // untouched.
        if (matIndent_DataBase.NpcID == -1)
        {
            // The new order reuses the slot's Id so the update overwrites the same row.
            Indent_MatIndent_DataBase new_matIndent_DataBase = GetNewMaterialIndent(matIndent_DataBase.Id);

            if (new_matIndent_DataBase != null)
            {
                SqliteMethodImplementation.GetInstance().UpdateMyIndent_MatIndentTaskID(new_matIndent_DataBase);
                // Reloading after the write keeps the cache current, so the next generation sees
                // this NPC as taken.
                GetMatIndent_DataBase();
            }
        }
    }

    public Indent_MatIndent_DataBase GetNewMaterialIndent(int id)
    {
        Indent_MaterialIndent materialIndent = new Indent_MaterialIndent();
        bool isFind = false;
        // Takes the first config row whose LevelMin..LevelMax range contains the player's grade;
        // if no row matches, the method returns null and callers skip the write.
        for (int i = 0; i < MyDictionary.listIndent_MaterialIndent.Count; i++)
        {
            if (MyDictionary.listIndent_MaterialIndent[i].LevelMin <= MyData.player.Grade
                && MyDictionary.listIndent_MaterialIndent[i].LevelMax >= MyData.player.Grade)
            {
                materialIndent = MyDictionary.listIndent_MaterialIndent[i];
                isFind = true;
                break;
            }
        }
        if (!isFind)
        {
            return null;
        }
        Indent_MatIndent_DataBase matIndent_DataBase = new Indent_MatIndent_DataBase();
        matIndent_DataBase.Id = id;
        // Unity's integer Random.Range excludes its upper bound, so the +1 makes
        // SelectionTypeNumMax reachable; e.g. min 2 and max 3 give 2 or 3 material kinds.
        int typenum = UnityEngine.Random.Range(materialIndent.SelectionTypeNumMin, materialIndent.SelectionTypeNumMax + 1);
        matIndent_DataBase.DicMaterialDemand = new Dictionary<int, int>();
        // Working copies of the ID and weight lists let drawn entries be removed without altering
        // the shared config row.
        List<int> listID = new List<int>();
        for (int i = 0; i < materialIndent.ListMaterialID.Count; i++)
        {
            listID.Add(materialIndent.ListMaterialID[i]);
        }
        List<int> listWeight = new List<int>();
        for (int i = 0; i < materialIndent.ListMaterialWeight.Count; i++)
        {
            listWeight.Add(materialIndent.ListMaterialWeight[i]);
        }

        for (int i = 0; i < typenum; i++)
        {
            int weightnum = listWeight.Sum();
            int dedd;
            if (weightnum == 0)
            {
                dedd = 0;
            }
            else
            {
                // dedd is the target for a cumulative weight walk and lies between 1 and the
                // weight sum when GetNewNumber returns 0..sum-1.
                dedd = MyTools.GetNewNumber(weightnum) + 1;
            }
            int huandu = 0;
            int j = 0;
            // Adds weights until the running total reaches dedd, leaving j one past the chosen
            // index; e.g. weights [3,5,2] with dedd 4 give totals 3 then 8, so j stops at 2 and
            // j-- selects index 1, the second ID.
            while (huandu < dedd)
            {
                huandu += listWeight[j++];
            }
            j--;
            int listWeight_Random_Item = listID[j];
            int Mumnum = 0;
            // IDs up to 4 take a quantity from the Type_1_4 range, IDs 5 to 8 from the Type_5_8
            // range, and any higher ID always asks for exactly 1.
            if (listWeight_Random_Item <= 4)
            {
                Mumnum = UnityEngine.Random.Range(materialIndent.Type_1_4_NumMin, materialIndent.Type_1_4_NumMax + 1);
            }
            else if (listWeight_Random_Item <= 8)
            {
                Mumnum = UnityEngine.Random.Range(materialIndent.Type_5_8_NumMin, materialIndent.Type_5_8_NumMax + 1);
            }
            else
            {
                Mumnum = 1;
            }

            if (!matIndent_DataBase.DicMaterialDemand.ContainsKey(listWeight_Random_Item))
            {
                matIndent_DataBase.DicMaterialDemand.Add(listWeight_Random_Item, Mumnum);
                // Either way the drawn entry is removed from the ID list here and from the weight
                // list below, keeping both lists index-aligned and stopping the same material from
                // being drawn twice.
                listID.RemoveAt(j);
            }
            else
            {
                listID.RemoveAt(j);
            }
            listWeight.RemoveAt(j);
        }

        // Sorting by material ID makes the serialized string independent of draw order.
        matIndent_DataBase.DicMaterialDemand = matIndent_DataBase.DicMaterialDemand.OrderBy(o => o.Key).ToDictionary(p => p.Key, p => p.Value);
        string str_DicMaterialDemand = string.Empty;
        foreach (KeyValuePair<int, int> o in matIndent_DataBase.DicMaterialDemand)
        {
            str_DicMaterialDemand += o.Key + "*" + o.Value + "|";
        }
        // Each pair is written as "id*count|", and the trailing separator is trimmed; e.g. {3:5,
        // 7:2} becomes "3*5|7*2".
        str_DicMaterialDemand = str_DicMaterialDemand.Substring(0, str_DicMaterialDemand.Length - 1);
        matIndent_DataBase.StrMaterialDemand = str_DicMaterialDemand;

        List<int> list_npcid = MyDictionary.dicNpcBase2018[materialIndent.NpcBaseID];
        List<int> list1 = new List<int>();
        List<int> list2 = new List<int>();
        // Collects the NPCs already assigned to other material orders (NpcID -1 marks an empty
        // slot), so the new order goes to an NPC of this config's group that is not already busy.
        for (int i = 0; i < IndentTask_Value.GetInstance().listIndent_MatIndent_DataBase.Count; i++)
        {
            if (IndentTask_Value.GetInstance().listIndent_MatIndent_DataBase[i].NpcID != -1)
            {
                list1.Add(IndentTask_Value.GetInstance().listIndent_MatIndent_DataBase[i].NpcID);
            }
        }
        for (int i = 0; i < list_npcid.Count; i++)
        {
            if (!list1.Contains(list_npcid[i]))
            {
                list2.Add(list_npcid[i]);
            }
        }
        int gongzhongde = MyTools.GetNewNumber(list2.Count);
        int NPC_ID = list2[gongzhongde];
        matIndent_DataBase.NpcID = NPC_ID;

        int expnum = MyDictionary.dicTaskExpBase[MyData.player.Grade].MaterialIndentExpBase;
        // The floating factor is in thousandths: the Range result runs from 1000-F to 999+F, and
        // the +1 shifts it to 1001-F through 1000+F; e.g. F=100 scales the reward by 0.901 to 1.1.
        int expfn = UnityEngine.Random.Range(1000 - materialIndent.ExpFloatingValue, 1000 + materialIndent.ExpFloatingValue) + 1;
        // Convert.ToInt32 rounds to the nearest integer instead of truncating.
        expnum = System.Convert.ToInt32(expnum * materialIndent.ExpCoefficient * (expfn / 1000f));
        matIndent_DataBase.ExpNum = expnum;

        int goldnum = 0;
        foreach (KeyValuePair<int, int> k in matIndent_DataBase.DicMaterialDemand)
        {
            // Gold starts as the total catalogue price of the demanded materials and is then
            // scaled by the coefficient and a floating factor built like the experience one.
            goldnum += MyDictionary.dicMaterial[k.Key].MaterialPrice * k.Value;
        }
        int goldr = UnityEngine.Random.Range(1000 - materialIndent.GoldFloatingValue, 1000 + materialIndent.GoldFloatingValue) + 1;
        goldnum = System.Convert.ToInt32(goldnum * materialIndent.GoldCoefficient * (goldr / 1000f));
        matIndent_DataBase.GoldNum = goldnum;
        matIndent_DataBase.DiamondNum = 0;
        matIndent_DataBase.TimeStamp = 1500000000;
        return matIndent_DataBase;
    }

    public void GetNewBiologyIndent(Indent_BioIndent_DataBase bioIndent_DataBase)
    {
        if (bioIndent_DataBase.NpcID == -1)
        {
            // As with material orders, the slot keeps its Id and is regenerated only when its
            // NpcID is -1, and the cache is reloaded after the database update.
            Indent_BioIndent_DataBase new_bioIndent_DataBase = GetNewBiologyIndent(bioIndent_DataBase.Id);

            if (new_bioIndent_DataBase != null)
            {
                SqliteMethodImplementation.GetInstance().UpdateMyIndent_BioIndentTask(new_bioIndent_DataBase);
                GetBioIndent_DataBase();
            }
        }
    }

    public Indent_BioIndent_DataBase GetNewBiologyIndent(int id)
    {
        bool Is_SL_TaskIndent = false;
        int npcID = 0;
        // A story-line order is used only when the current story task exists, its first task type
        // is 14, its schedule is non-zero and it is not finished; the NPC is then read from the
        // task's first event.
        if (SL_TaskValue.GetInstance().myCurrentSL_Task != null
            && SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskType[0].Equals(14)
            && SL_TaskValue.GetInstance().myStoryLine_TaskDB.CurrentSL_TaskSchedule != 0
            && !SL_TaskValue.GetInstance().CurrentTaskIsFinish_CountType)
        {
            npcID = SL_TaskValue.GetInstance().myCurrentSL_Task.SL_TaskEvent[0];
            bool Contains_NPC_ID = false;
            // If any cached creature order already belongs to that NPC, the normal generator is
            // used instead, so the story NPC never holds two orders.
            for (int i = 0; i < IndentTask_Value.GetInstance().listIndent_BioIndent_DataBase.Count; i++)
            {
                if (IndentTask_Value.GetInstance().listIndent_BioIndent_DataBase[i].NpcID == npcID)
                {
                    Contains_NPC_ID = true;
                }
            }
            if (Contains_NPC_ID)
            {
                Is_SL_TaskIndent = false;
            }
            else
            {
                Is_SL_TaskIndent = true;
            }
        }

        // An npcID of 0 also falls back to the normal generator.
        if (Is_SL_TaskIndent && npcID != 0)
        {
            return GetSL_TaskBiologyIndent(id, npcID);
        }
        else
        {
            return GetNormalBiologyIndent(id);
        }
    }

    /// <summary>
    /// Builds a fixed-NPC order asking for one creature, starting from the "no demand" defaults
    /// also used by the normal generator, and then adds a single demand.
    /// </summary>
    private Indent_BioIndent_DataBase GetSL_TaskBiologyIndent(int id, int npcID)
    {
        Indent_BiologyIndent BiologyIndent = new Indent_BiologyIndent();
        bool isFind = false;
        for (int i = 0; i < MyDictionary.listIndent_BiologyIndent.Count; i++)
        {
            // Uses the same first-matching-level lookup as the normal generator, but only for the
            // experience coefficient and floating value.
            if (MyDictionary.listIndent_BiologyIndent[i].LevelMin <= MyData.player.Grade
                && MyDictionary.listIndent_BiologyIndent[i].LevelMax >= MyData.player.Grade)
            {
                BiologyIndent = MyDictionary.listIndent_BiologyIndent[i];
                isFind = true;
                break;
            }
        }
        if (!isFind)
        {
            return null;
        }
        Indent_BioIndent_DataBase bioIndent_DataBase = new Indent_BioIndent_DataBase();
        bioIndent_DataBase.Id = id;
        bioIndent_DataBase.NpcID = npcID;
        bioIndent_DataBase.BiologyNumDemand = 1;
        bioIndent_DataBase.BoneIDDemand = -1;
        bioIndent_DataBase.DrawingIDDemand = -1;
        bioIndent_DataBase.AttributeDemand = "0|0|0|0|0|0";
        bioIndent_DataBase.OriginDrawingDemand = "-1";
        // The story variant carries a gold coefficient of 0, while the normal variant stores the
        // config coefficient times 1000.
        bioIndent_DataBase.GoldCoefficient = 0;
        bioIndent_DataBase.DiamondNum = 0;
        bioIndent_DataBase.TimeStamp = 1500000000;

        int expnum = MyDictionary.dicTaskExpBase[MyData.player.Grade].BiologyIndentExpBase;
        int expfn = UnityEngine.Random.Range(1000 - BiologyIndent.ExpFloatingValue, 1000 + BiologyIndent.ExpFloatingValue) + 1;
        expnum = Convert.ToInt32(expnum * BiologyIndent.ExpCoefficient * (expfn / 1000f));
        bioIndent_DataBase.ExpNum = expnum;
        // Picks which single demand the story order carries; a result with no matching case leaves
        // all demands at their defaults.
        switch (MyTools.GetNewNumber(5))
        {
            case 0:
                bioIndent_DataBase.BoneIDDemand = 1;
                break;
            case 1:
                bioIndent_DataBase.OriginDrawingDemand = "animal*2";
                break;
            case 2:
                bioIndent_DataBase.OriginDrawingDemand = "toy*2";
                break;
            case 3:
                bioIndent_DataBase.AttributeDemand = "1|0|0|0|0|0";
                break;
            case 4:
                bioIndent_DataBase.AttributeDemand = "0|1|0|0|0|0";
                break;
            case 5:
                bioIndent_DataBase.AttributeDemand = "0|0|0|1|0|0";
                break;
            case 6:
                bioIndent_DataBase.AttributeDemand = "0|0|0|0|0|1";
                break;
            case 7:
                bioIndent_DataBase.BoneIDDemand = 1;
                bioIndent_DataBase.AttributeDemand = "1|0|0|0|0|0";
                break;
            default:
                break;
        }

        return bioIndent_DataBase;
    }


    /// <summary>
    /// Spends a random number of demand slots across four categories, then turns each category's
    /// count into its serialized field, picks a free NPC, and computes experience and the gold
    /// coefficient.
    /// </summary>
    private Indent_BioIndent_DataBase GetNormalBiologyIndent(int id)
    {
        Indent_BiologyIndent BiologyIndent = new Indent_BiologyIndent();
        bool isFind = false;
        for (int i = 0; i < MyDictionary.listIndent_BiologyIndent.Count; i++)
        {
            if (MyDictionary.listIndent_BiologyIndent[i].LevelMin <= MyData.player.Grade
                && MyDictionary.listIndent_BiologyIndent[i].LevelMax >= MyData.player.Grade)
            {
                BiologyIndent = MyDictionary.listIndent_BiologyIndent[i];
                isFind = true;
                break;
            }
        }
        if (!isFind)
        {
            return null;
        }
        Indent_BioIndent_DataBase bioIndent_DataBase = new Indent_BioIndent_DataBase();
        bioIndent_DataBase.Id = id;
        int typenum = UnityEngine.Random.Range(BiologyIndent.DemandTypeNum_Min, BiologyIndent.DemandTypeNum_Max + 1);
        int typenum_boneDemand = 0;
        int typenum_originDrawingDemand = 0;
        int typenum_drawingIDDemand = 0;
        int typenum_attributeDemand = 0;

        // Pool codes 0 to 3 stand for bone, art-category, drawing-group and attribute demands; a
        // category enters the pool only if its configured maximum is above zero.
        List<int> listTypeQuery = new List<int>();
        if (BiologyIndent.BoneDemandTypeNum_Max > 0)
        {
            listTypeQuery.Add(0);
        }
        if (BiologyIndent.OriginDrawingDemandTypeNum_Max > 0)
        {
            listTypeQuery.Add(1);
        }
        if (BiologyIndent.DrawingIDDemandTypeNum_Max > 0)
        {
            listTypeQuery.Add(2);
        }
        if (BiologyIndent.AttributeDemandTypeNum_Max > 0)
        {
            listTypeQuery.Add(3);
        }

        // Each slot draws a category from the pool, and a category is removed once its count
        // reaches its maximum; e.g. bone max 1 and attribute max 2 with typenum 3 can end as one
        // bone and two attribute demands.
        for (int i = 0; i < typenum; i++)
        {
            int random_ID = MyTools.GetNewNumber(listTypeQuery.Count);
            int type = listTypeQuery[random_ID];
            switch (type)
            {
                case 0:
                    typenum_boneDemand++;
                    if (typenum_boneDemand >= BiologyIndent.BoneDemandTypeNum_Max)
                    {
                        listTypeQuery.Remove(type);
                    }
                    break;
                case 1:
                    typenum_originDrawingDemand++;
                    if (typenum_originDrawingDemand >= BiologyIndent.OriginDrawingDemandTypeNum_Max)
                    {
                        listTypeQuery.Remove(type);
                    }
                    break;
                case 2:
                    typenum_drawingIDDemand++;
                    if (typenum_drawingIDDemand >= BiologyIndent.DrawingIDDemandTypeNum_Max)
                    {
                        listTypeQuery.Remove(type);
                    }
                    break;
                case 3:
                    typenum_attributeDemand++;
                    if (typenum_attributeDemand >= BiologyIndent.AttributeDemandTypeNum_Max)
                    {
                        listTypeQuery.Remove(type);
                    }
                    break;
                default:
                    break;
            }
        }

        if (typenum_boneDemand == 0)    //没有骨骼限制
        {
            bioIndent_DataBase.BoneIDDemand = -1;
        }
        else
        {
            if (BiologyIndent.IsOpenHumanoid == 0) //开关未打开
            {
                bioIndent_DataBase.BoneIDDemand = 1;    //默认设置为人形
            }
            else
            {
                // When the switch is on, the bone demand is random instead of fixed at 1.
                bioIndent_DataBase.BoneIDDemand = MyTools.GetNewNumber(2);    //随机人形或者四脚
            }

        }

        if (typenum_originDrawingDemand == 0)    //没有原画限制
        {
            bioIndent_DataBase.OriginDrawingDemand = "-1";
        }
        else
        {
            // Categories are drawn without replacement, so each appears at most once and the count
            // is capped by these four names.
            List<string> list_typeAll = new List<string>();
            list_typeAll.Add("animal");
            list_typeAll.Add("machine");
            list_typeAll.Add("toy");
            list_typeAll.Add("plant");

            string fantuan1 = "*";
            string fantuan2 = "|";
            int canSelectNums = 2;
            string str_originDrawingDemand = string.Empty;
            for (int i = 0; i < typenum_originDrawingDemand; i++)
            {
                int random_ID = MyTools.GetNewNumber(list_typeAll.Count);
                int originDrawingDemandNum = canSelectNums;
                // Every chosen category asks for 2; e.g. two draws can give "toy*2|animal*2" after
                // the trailing "|" is trimmed.
                str_originDrawingDemand += list_typeAll[random_ID] + fantuan1 + originDrawingDemandNum + fantuan2;
                list_typeAll.RemoveAt(random_ID);
            }
            bioIndent_DataBase.OriginDrawingDemand = str_originDrawingDemand.Substring(0, str_originDrawingDemand.Length - 1);
        }

        if (typenum_drawingIDDemand == 0)    //没有原画组限制
        {
            bioIndent_DataBase.DrawingIDDemand = -1;
        }
        else
        {
            if (MyDictionary.dicIndentDrawingBase.ContainsKey(BiologyIndent.IndentDrawingBaseID))//原画组中有数据
            {
                // A random drawing is taken from the configured group when the group ID exists in
                // the table.
                int random_ID2 = MyTools.GetNewNumber(MyDictionary.dicIndentDrawingBase[BiologyIndent.IndentDrawingBaseID].Count);
                bioIndent_DataBase.DrawingIDDemand = MyDictionary.dicIndentDrawingBase[BiologyIndent.IndentDrawingBaseID][random_ID2];
            }
            else//原画组中没有数据则从玩家蛋库里面的随机一个点赞数最高
            {

                if (MyData.listEggPoolDrawingID.Count > 0)
                {
                    int random_ID3 = MyTools.GetNewNumber(MyData.listEggPoolDrawingID.Count);
                    int drawID = MyData.listEggPoolDrawingID[random_ID3];

                    // Integer division clears the last two digits and sets them to 01; e.g.
                    // 1234567 becomes 1234501.
                    bioIndent_DataBase.DrawingIDDemand = drawID / 100 * 100 + 1;
                }
                else//如果都没有则设置成佩琪的原画
                {
                    bioIndent_DataBase.DrawingIDDemand = 1001101;
                }

            }
        }

        if (typenum_attributeDemand == 0)    //没有属性限制
        {
            bioIndent_DataBase.AttributeDemand = "0|0|0|0|0|0";
        }
        else
        {
            // Six attribute slots are drawn without replacement, so each attribute gets at most
            // one value.
            List<int> List_Attribute = new List<int>();
            for (int i = 0; i < 6; i++)
            {
                List_Attribute.Add(i);
            }
            string str_attributeDemand = string.Empty;

            string fantuan2 = "|";
            int[] attribute = new int[6];
            for (int i = 0; i < typenum_attributeDemand; i++)
            {
                int random_ID = MyTools.GetNewNumber(List_Attribute.Count);
                int attributeindex = List_Attribute[random_ID];
                int attributeNum = UnityEngine.Random.Range(BiologyIndent.AttributeDemandNumber_Min, BiologyIndent.AttributeDemandNumber_Max + 1);
                // Each chosen slot gets a value from the inclusive min..max range; unchosen slots
                // stay 0.
                attribute[attributeindex] = attributeNum;
                List_Attribute.RemoveAt(random_ID);
            }

            // Always writes all six values, e.g. indices 1 and 4 with values 3 and 5 give
            // "0|3|0|0|5|0".
            for (int i = 0; i < attribute.Length; i++)
            {
                str_attributeDemand += attribute[i] + fantuan2;
            }
            bioIndent_DataBase.AttributeDemand = str_attributeDemand.Substring(0, str_attributeDemand.Length - 1);
        }



        bioIndent_DataBase.BiologyNumDemand = UnityEngine.Random.Range(BiologyIndent.BiologyNumDemandNumber_Min, BiologyIndent.BiologyNumDemandNumber_Max + 1);   //随机数量


        // Same free-NPC selection as for material orders, but it excludes only NPCs already used
        // by creature orders.
        List<int> list_npcid = MyDictionary.dicNpcBase2018[BiologyIndent.NpcBaseID];
        List<int> list1 = new List<int>();
        List<int> list2 = new List<int>();
        for (int i = 0; i < IndentTask_Value.GetInstance().listIndent_BioIndent_DataBase.Count; i++)
        {
            if (IndentTask_Value.GetInstance().listIndent_BioIndent_DataBase[i].NpcID != -1)
            {
                list1.Add(IndentTask_Value.GetInstance().listIndent_BioIndent_DataBase[i].NpcID);
            }
        }
        for (int i = 0; i < list_npcid.Count; i++)
        {
            if (!list1.Contains(list_npcid[i]))
            {
                list2.Add(list_npcid[i]);
            }
        }
        int gongzhongde = MyTools.GetNewNumber(list2.Count);
        int NPC_ID = list2[gongzhongde];
        bioIndent_DataBase.NpcID = NPC_ID;

        int expnum = MyDictionary.dicTaskExpBase[MyData.player.Grade].BiologyIndentExpBase;
        int expfn = UnityEngine.Random.Range(1000 - BiologyIndent.ExpFloatingValue, 1000 + BiologyIndent.ExpFloatingValue) + 1;
        expnum = Convert.ToInt32(expnum * BiologyIndent.ExpCoefficient * (expfn / 1000f));
        bioIndent_DataBase.ExpNum = expnum;


        // Stored as an integer in thousandths; e.g. a coefficient of 1.25 is saved as 1250.
        bioIndent_DataBase.GoldCoefficient = Convert.ToInt32(BiologyIndent.GoldCoefficient * 1000f);

        bioIndent_DataBase.DiamondNum = 0;

        bioIndent_DataBase.TimeStamp = 1500000000;

        return bioIndent_DataBase;
    }
    #endregion

    #region 升级时监听订单开启条件

    /// <summary>
    /// Unlock grades per slot: element i is the level at which slot Id i+1 opens; filled by
    /// Indent_OpenLevelInit.
    /// </summary>
    private int[] matIndent_OpenLevel;
    private int[] bioIndent_OpenLevel;
    public void Indent_OpenLevelInit()
    {
        // Each value is a "|"-separated list of grades, e.g. "1|5|10" opens slots 1, 2 and 3 at
        // grades 1, 5 and 10; int.Parse throws on any non-numeric entry.
        string[] split = MyDictionary.dicMyValue[MyValue.Key_70].Split('|');
        string[] split2 = MyDictionary.dicMyValue[MyValue.Key_76].Split('|');
        matIndent_OpenLevel = Array.ConvertAll<string, int>(split, int.Parse);
        bioIndent_OpenLevel = Array.ConvertAll<string, int>(split2, int.Parse);
    }

    public void PlayerUpEvent(int playerLevel)
    {
        // Checks every slot whose unlock grade is at or below the player's level, so slots skipped
        // on earlier level-ups are still created later.
        for (int i = 0; i < matIndent_OpenLevel.Length; i++)
        {
            if (matIndent_OpenLevel[i] <= playerLevel)
            {
                // Only slots for which this query returns false get a new row, and that row is
                // inserted rather than updated.
                bool huibaomali = SqliteMethodImplementation.GetInstance().GetMyIndent_MatIndent(i + 1);
                if (!huibaomali)
                {
                    Indent_MatIndent_DataBase new_matIndent_DataBase = GetNewMaterialIndent(i + 1);
                    if (new_matIndent_DataBase != null)
                    {
                        SqliteMethodImplementation.GetInstance().AddMyIndent_MatIndent(new_matIndent_DataBase);
                        // The cache is reloaded after each insert so the next slot's NPC selection
                        // excludes the NPC just assigned.
                        GetMatIndent_DataBase();
                    }
                }
            }
        }

        for (int i = 0; i < bioIndent_OpenLevel.Length; i++)
        {
            if (bioIndent_OpenLevel[i] <= playerLevel)
            {
                bool huibaomali = SqliteMethodImplementation.GetInstance().GetMyIndent_BioIndent(i + 1);
                if (!huibaomali)
                {
                    // GetNewBiologyIndent may return a story-line order here when a matching story
                    // task is active.
                    Indent_BioIndent_DataBase new_bioIndent_DataBase = GetNewBiologyIndent(i + 1);
                    if (new_bioIndent_DataBase != null)
                    {
                        SqliteMethodImplementation.GetInstance().AddMyIndent_BioIndent(new_bioIndent_DataBase);
                        GetBioIndent_DataBase();
                    }
                }
            }
        }

        // The order screen is refreshed only when its listener instance exists.
        if (MyIndentTaskListen2018.Instance != null) //刷新订单主页界面
        {
            MyIndentTaskListen2018.Instance.OnceIndentTaskListen(true);
        }
    }
    #endregion
}
