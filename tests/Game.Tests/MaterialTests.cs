/*
 * Tests the warehouse, material and creature orders, and merchants inside the shared running game
 * that GameFixture holds. They act on real objects through the host's click, tap and drag. They
 * set up state directly through MyData, MyDictionary and the SqliteMethodImplementation store.
 * Results are checked both in the in-memory MyData values and in their sqliteDIC copies. State
 * carries over between tests in the collection. Tests therefore top up diamonds or gold before
 * spending, raise the grade only upward, and several put orders or merchant stock back into a
 * shape the others expect.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Materials, orders and merchants.</summary>
    [Collection("game")]
    public class MaterialTests
    {
        /// <summary>
        /// Supplies fx.Game, the running host, used to run host commands and to let game time pass.
        /// </summary>
        readonly GameFixture fx;
        public MaterialTests(GameFixture fx) { this.fx = fx; }

        /// <summary>
        /// Every access goes through GetInstance, the game's own store, so setup writes reach the
        /// game's data as well as its database copy.
        /// </summary>
        static SqliteMethodImplementation Db { get { return SqliteMethodImplementation.GetInstance(); } }

        /// <summary>
        /// Returns null if the panel path finds nothing. Otherwise it returns the first object
        /// named name among the panel and its descendants, in GetComponentsInChildren order, or
        /// null if none matches.
        /// </summary>
        static GameObject Under(string panel, string name)
        {
            GameObject root = Host.Game.Find(panel);
            return root == null ? null : root.GetComponentsInChildren<Transform>().Select(t => t.gameObject).FirstOrDefault(g => g.name == name);
        }
        // The host's click on this very object (rows of a list share their names, so a path would find the first).
        void Click(GameObject go) { Assert.True(UnityEngine.StandIn.Player.Click(go)); fx.Game.Wait(Host.Game.FrameTime); }
        /// <summary>
        /// Looks the object up by name under the panel, so it clicks the first match there.
        /// </summary>
        void Click(string panel, string name) { Click(Under(panel, name)); }

        /// <summary>Raises the player to grade as rewards do (MyGDEController.ExpUp).</summary>
        void ReachGrade(int grade)
        {
            while (MyData.player.Grade < grade)
            {
                // Each round grants exactly the experience still missing for the current grade.
                // For example, at 10 of 40 points it grants 30, so one round normally lifts one
                // grade. The half-second wait lets the level-up take effect before Grade is read
                // again.
                MyGDEController.ExpUp(MyDictionary.dicPlayerUpLevel[MyData.player.Grade].PlayExp - MyData.player.Experience);
                fx.Game.Wait(0.5f);
            }
            // What the level-up panel does on opening (it stays open here, so it opens once): the orders of the new grade.
            IndentTaskManager.instance.PlayerUpEvent(MyData.player.Grade);
            // A seven-day reward panel under Prompt is closed so that later clicks reach the
            // panels behind it.
            if (Under("Prompt", "SevendayRewardPanel") != null) Click("SevendayRewardPanel", "CloseButton");
        }

        void OpenWarehouse()
        {
            // Opens the warehouse with the host's own command, then waits a second for the panel
            // to show.
            fx.Game.Run("click MaterialWarehouseButton");
            fx.Game.Wait(1);
        }

        void CloseWarehouse()
        {
            Click("MaterialWarehouse2018/MaterialWarehouse", "CloseButton");
            fx.Game.Wait(1);
            // Closing must leave nothing that Find reports under MaterialWarehouse2018, so the
            // next OpenWarehouse starts fresh.
            Assert.Null(Host.Game.Find("MaterialWarehouse2018"));
        }

        [Fact]
        public void ExpandingAnOrdinaryStorageRaisesItsLevelForDiamonds()
        {
            OpenWarehouse();
            // The mouse is placed over the ordinary list's screen position so the drag below
            // starts on the list. The drag must raise no exceptions.
            Input.mousePosition = Camera.main.WorldToScreenPoint(Under("MaterialWarehouse2018", "OrdinaryMaterialScroll").transform.position);
            Assert.Empty(GameFixture.Exceptions(() => fx.Game.Drag(0, -100))); // a finger drags the list
            // The first row of the ordinary list supplies the material whose storage is expanded.
            GameObject item = Under("MaterialWarehouse2018", "OrdinaryMaterialContent").transform.GetChild(0).gameObject;
            int id = item.GetComponent<OrdinaryMaterialItemCont>().MaterialID;
            while (MyData.myMaterialStorage[id].Level < 5) Db.UpdateMyMaterialStorage(id); // past the first five levels
            // The cost is read at the current level, before the expansion.
            int level = MyData.myMaterialStorage[id].Level, diamonds = MyData.player.Diamond;
            int cost = MyDictionary.dicMaterialStorage[id][level].StorageCostDiamond;
            // Diamonds are raised by exactly the cost. For example, holding 40 with a cost of 30
            // gives 70, and 40 is expected afterwards, which proves the price was taken exactly
            // once.
            MyData.player.Diamond = diamonds += cost; // the price on top of what the other tests leave
            Click(item.GetComponentsInChildren<Transform>().First(t => t.name == "ExpansionButton").gameObject);
            Click("WarehouseExpansionPrompt", "DiamondAddButton");
            // The level must rise by exactly one both in MyData and in the database copy.
            Assert.Equal(level + 1, MyData.myMaterialStorage[id].Level);
            Assert.Equal(level + 1, MyData.sqliteDIC.dic_myMaterialStorage[id].Level);
            Assert.Equal(diamonds - cost, MyData.player.Diamond);
            Assert.Equal("扩充成功", WaitOpenHint.LastText);
            // The row's count must end with the new level's maximum, which shows the row was
            // redrawn after the expansion.
            Assert.EndsWith("/" + MyDictionary.dicMaterialStorage[id][level + 1].StorageMaxNum, item.GetComponent<OrdinaryMaterialItemCont>().ordinaryMaterialItemUI.Number.text);
            CloseWarehouse();
        }

        [Fact]
        public void RareStorageExpandsWithThreeMaterialsBoughtForDiamonds()
        {
            while (MyData.myMaterialStorage[100].Level < 5) Db.UpdateMyMaterialStorage(100); // past the first five levels
            // The rare storage's level before the expansion; every later check compares against
            // it.
            int level = MyData.myMaterialStorage[100].Level;
            // StorageCostMaterial is a "|"-separated list of "id*count" pairs. For example,
            // "7*2|8*3" becomes {7: 2, 8: 3}.
            var need = MyDictionary.dicMaterialStorage[100][level].StorageCostMaterial.Split('|')
                .ToDictionary(s => int.Parse(s.Split('*')[0]), s => int.Parse(s.Split('*')[1]));
            // Every needed material is set to zero, so the first expansion attempt must fail.
            foreach (int id in need.Keys) Db.UpdateMyMaterialNum(id, 0);
            // Raises the player to the grade stored under MyValue.Key_28 before the warehouse
            // opens.
            ReachGrade(System.Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_28]));
            OpenWarehouse();
            // The senior page's objects are not found until its button is pressed.
            Assert.Null(Under("MaterialWarehouse2018", "SeniorMaterial")); // it opens on the ordinary page
            Click("MaterialWarehouse2018", "SeniorButton");
            Click("MaterialWarehouse2018", "ExpandButton");
            Click("RareWarehouseExpansionPrompt", "ExpansionButton");
            // The failed attempt shows a hint and must leave the level unchanged.
            Assert.Equal("资源不足", WaitOpenHint.LastText);
            Assert.Equal(level, MyData.myMaterialStorage[100].Level);

            int diamonds = MyData.player.Diamond;
            // The price is each needed count times that material's NeedDiamnod. For example, {7:
            // 2, 8: 3} at 5 and 4 diamonds each costs 2·5 + 3·4 = 22.
            int price = need.Sum(p => p.Value * MyDictionary.dicMaterial[p.Key].NeedDiamnod);
            MyData.player.Diamond = diamonds += price;
            // The buttons are collected into a list before any is clicked, and each
            // DiamondBuyButton is clicked once.
            foreach (GameObject buy in Host.Game.Find("RareWarehouseExpansionPrompt").GetComponentsInChildren<Transform>()
                .Where(t => t.name == "DiamondBuyButton").Select(t => t.gameObject).ToList())
                Click(buy);
            Assert.Equal(diamonds - price, MyData.player.Diamond);
            // Each material must now hold exactly its needed count, so one click buys the whole
            // amount for that material.
            Assert.All(need, p => Assert.Equal(p.Value, MyData.dicMyMaterialsDB[p.Key]));

            Click("RareWarehouseExpansionPrompt", "ExpansionButton");
            Assert.Equal(level + 1, MyData.myMaterialStorage[100].Level);
            // The expansion takes all the bought materials, leaving each at zero.
            Assert.All(need, p => Assert.Equal(0, MyData.dicMyMaterialsDB[p.Key]));
            Assert.Equal("扩充成功", WaitOpenHint.LastText);
            CloseWarehouse();
        }

        [Fact]
        public void TheShelfAmountPanelFillsAStockedShelfToItsCapacity()
        {
            // The first child of the scene's sellMaterialShelf supplies the shelf under test. Its
            // capacity comes from the shelf table, looked up by the shelf's name.
            MySellMaterialScript shelf = GameObject.Find("sellMaterialShelf").transform.GetChild(0).GetComponent<MySellMaterialScript>();
            int id = shelf.materialDB.Id, limit = MyDictionary.dicMyShopMaterialShelf2018[shelf.materialDB.ShelfName].shelfLimt;
            // two wood on the shelf, as the stocking panel puts them there, and ten in the warehouse
            shelf.materialDB.CurrentMaterialID = 1; shelf.materialDB.CurrentMaterialNum = 2;
            // The shelf's database record gets material 1 with 2 on it, matching the in-memory
            // shelf set on the line above.
            Db.AddMyMaterialfInfo(id, 1, 2);
            Db.UpdateMyMaterialNum(1, 10);
            // The panel reads the shelf id, the shelf script and the material from these statics,
            // so they are set before ShowUI.
            MySellMaterialActivity.iD_Shelf = MySellMaterialInfoActivity.shelfID = id;
            MySellMaterialActivity.mySellMaterialScript = shelf;
            MySellMaterialInfoActivity.materialID = 1; // (the placeholder's amount page is open before the panel sets these)
            UIMgr.Instance.ShowUI("ChooseSellResource", typeof(MySellMaterialActivity), "Canvas/MainCanvas/Prompt", MainInterfaceNew.Instance);
            fx.Game.Wait(1);
            // AllButton fills the shelf to capacity from the warehouse and closes the panel. With
            // 2 on the shelf and 10 stored, 12 are available, so a limit of 8 leaves 4 in the
            // warehouse.
            Click("ChooseSellResource/ChangeSellResNumber", "AllButton");
            Assert.Null(Host.Game.Find("ChooseSellResource"));
            Assert.Equal(limit, MyData.sqliteDIC.dic_myMaterialShelf[id].CurrentMaterialNum);
            Assert.Equal(12 - limit, MyData.dicMyMaterialsDB[1]);
            // The shelf is emptied again in memory and in the database, so later tests find it
            // empty.
            shelf.materialDB.CurrentMaterialID = 0; shelf.materialDB.CurrentMaterialNum = 0;
            Db.AddMyMaterialfInfo(id, 0, 0);
        }

        /// <summary>Opens the orders by the scene's order board and picks a material order that is there (not counting down).</summary>
        Indent_MatIndent_DataBase OpenOrders()
        {
            // The tap command prints nothing when it succeeds.
            Assert.Equal("", fx.Game.Run("tap IndentTask"));
            fx.Game.Wait(1);
            // The first material-order slot (type 0) whose NpcID is not -1 is picked. First throws
            // if no such slot exists.
            IndentTaskNpcItemCont2018 slot = Host.Game.Find("IndentTaskPrefab2018").GetComponentsInChildren<IndentTaskNpcItemCont2018>()
                .First(s => s.IndentTaskType == 0 && s.MatIndent_DataBase.NpcID != -1);
            Click(slot.gameObject);
            // Returns the order data for the slot just picked; the slot itself stays selected in
            // the open panel.
            return slot.MatIndent_DataBase;
        }

        /// <summary>Opens the orders on the creature order's page and picks its slot.</summary>
        IndentTaskNpcItemCont2018 OpenCreatureOrder()
        {
            // The grade is raised to at least 3 before the orders open. The BiologyIndent tab
            // switches the panel to the creature orders, whose slots have type 1.
            ReachGrade(3);
            OpenOrders();
            Click("IndentTaskPrefab2018", "BiologyIndent");
            IndentTaskNpcItemCont2018 slot = Host.Game.Find("IndentTaskPrefab2018").GetComponentsInChildren<IndentTaskNpcItemCont2018>()
                .First(s => s.IndentTaskType == 1);
            Click(slot.gameObject);
            return slot;
        }

        void CloseOrders()
        {
            Click("IndentTaskPrefab2018/IndentTask", "CloseButton");
            fx.Game.Wait(1);
        }

        /// <summary>Sets every material the material orders ask for to count(demand) (setup through the game's own store).</summary>
        static void SetOrderedMaterials(System.Func<int, int> count)
        {
            // Reloads the material orders into IndentTask_Value before walking them. A material
            // wanted by two orders ends with the value set by whichever order is visited last.
            IndentTaskManager.instance.GetMatIndent_DataBase();
            foreach (var order in IndentTask_Value.GetInstance().listIndent_MatIndent_DataBase)
                foreach (var p in order.DicMaterialDemand)
                    Db.UpdateMyMaterialNum(p.Key, count(p.Value));
        }

        [Fact]
        public void MaterialOrderWantsItsGoodsThenTakesThemAndPaysGold()
        {
            ReachGrade(3);
            // With zero stock, the commit must show a hint and pay nothing.
            SetOrderedMaterials(n => 0);
            int gold = MyData.player.Gold;
            OpenOrders();
            Click("IndentTaskPrefab2018", "CommitTaskBtn");
            Assert.Equal("商品不足", WaitOpenHint.LastText);
            Assert.Equal(gold, MyData.player.Gold);
            // the order shown is discarded by the refresh button beside it, and its slot waits
            Assert.NotEqual(Vector3.zero, Under("IndentTaskPrefab2018", "RefreshBtn").transform.lossyScale);
            Click("IndentTaskPrefab2018", "RefreshBtn");
            Assert.Equal(Vector3.one, Under("IndentTaskPrefab2018", "WaitContent").transform.localScale);
            CloseOrders();

            // With 20 of every demanded material the picked order can be met.
            SetOrderedMaterials(n => 20);
            Indent_MatIndent_DataBase order = OpenOrders();
            // The demand is copied before the commit so the check uses the amounts of the order
            // that was paid.
            var demand = order.DicMaterialDemand.ToDictionary(p => p.Key, p => p.Value);
            Click("IndentTaskPrefab2018", "CommitTaskBtn");
            Assert.Equal(gold + order.GoldNum, MyData.player.Gold);
            // Each demanded material drops from 20 by exactly its demand.
            Assert.All(demand, p => Assert.Equal(20 - p.Value, MyData.dicMyMaterialsDB[p.Key]));
            CloseOrders();
        }

        [Fact]
        public void AMaterialOrderShortOfGoodsIsPaidOnceTheyAreGatheredAndAnotherOrderIsCommitted()
        {
            ReachGrade(3);
            Assert.Equal("", fx.Game.Run("tap IndentTask"));
            fx.Game.Wait(1);
            // Every material-order slot, whether present or still counting down.
            var slots = Host.Game.Find("IndentTaskPrefab2018").GetComponentsInChildren<IndentTaskNpcItemCont2018>().Where(s => s.IndentTaskType == 0).ToList();
            // Each waiting order is brought in at once for diamonds, with the balance first raised
            // to at least 100.
            foreach (var s in slots.Where(s => s.CountDown > 0)) // a waiting order comes at once, for diamonds
            {
                Click(s.gameObject);
                MyData.player.Diamond = System.Math.Max(MyData.player.Diamond, 100);
                Click("IndentTaskPrefab2018", "ImmediatelyBtn");
            }
            // two orders, the first one's goods leaving the second short
            var (a, b) = (from x in slots from y in slots where x != y && y.MatIndent_DataBase.DicMaterialDemand
                .Any(p => p.Value > x.MatIndent_DataBase.DicMaterialDemand.GetValueOrDefault(p.Key)) select (x, y)).First();
            CloseOrders();
            SetOrderedMaterials(n => 0);
            foreach (var p in a.MatIndent_DataBase.DicMaterialDemand) Db.UpdateMyMaterialNum(p.Key, p.Value);
            OpenOrders();
            // After stock is set to exactly a's demand, b must show it cannot be finished.
            Assert.False(b.IsCanFinishTask);

            // the second order's goods are gathered while the orders are open
            foreach (var p in b.MatIndent_DataBase.DicMaterialDemand) Db.UpdateMyMaterialNum(p.Key, MyData.dicMyMaterialsDB[p.Key] + p.Value);
            Click(a.gameObject);
            Click("IndentTaskPrefab2018", "CommitTaskBtn");
            int gold = MyData.player.Gold;
            // The order is captured before its commit, so the gold check uses the order that was
            // paid.
            Indent_MatIndent_DataBase order = b.MatIndent_DataBase;
            Click(b.gameObject);
            Click("IndentTaskPrefab2018", "CommitTaskBtn");
            Assert.Equal(gold + order.GoldNum, MyData.player.Gold);
            CloseOrders();
        }

        [Fact]
        public void CreatureOrderWithoutAFittingCreatureSaysRequirementsNotMet()
        {
            // No creature at home fits the freshly opened creature order, so choosing creatures
            // must be refused with a hint.
            IndentTaskNpcItemCont2018 slot = OpenCreatureOrder();
            Assert.False(slot.IsCanFinishTask);
            Click("IndentTaskPrefab2018", "ChooseBiologyBtn");
            Assert.Equal("要求未满足", WaitOpenHint.LastText);
            CloseOrders();
        }

        [Fact]
        public void CreatureOrderTakesTheChosenCreaturesAndPaysPriceTimesCoefficient()
        {
            ReachGrade(5); // a second creature order, for any one creature, is filled after the first from the same open panel
            IndentTaskNpcItemCont2018 other = OpenCreatureOrder();
            // Diamonds are set to 100 once, then ImmediatelyBtn is pressed until the other slot's
            // order is present.
            for (MyData.player.Diamond = 100; other.CountDown > 0; ) Click("IndentTaskPrefab2018", "ImmediatelyBtn");
            Indent_BioIndent_DataBase anyOne = other.BioIndent_DataBase;
            // Every demand of that order is set to -1 and the count to one, so any single creature
            // fits it. The change is then written to the database.
            anyOne.BoneIDDemand = -1; anyOne.DrawingIDDemand = -1; anyOne.AttributeDemand = "-1"; anyOne.OriginDrawingDemand = "-1"; anyOne.BiologyNumDemand = 1;
            Db.UpdateMyIndent_BioIndentTask(anyOne);
            IndentTaskNpcItemCont2018 slot = Host.Game.Find("IndentTaskPrefab2018").GetComponentsInChildren<IndentTaskNpcItemCont2018>()
                .First(s => s.IndentTaskType == 1 && s != other);
            Click(slot.gameObject);
            // An order for an origin is swapped: the origin rule has a test of its own.
            while (slot.CountDown > 0 || slot.BioIndent_DataBase.OriginDrawingDemand != "-1")
            {
                MyData.player.Diamond = System.Math.Max(MyData.player.Diamond, 100);
                if (slot.CountDown <= 0) Click("IndentTaskPrefab2018", "RefreshBtn");
                Click("IndentTaskPrefab2018", "ImmediatelyBtn");
            }
            Indent_BioIndent_DataBase order = slot.BioIndent_DataBase;
            CloseOrders();

            // Creatures with the top parts of animal head 11.. and toy head 21.. fit any bone, drawing and attribute demand.
            int bone = order.BoneIDDemand == -1 ? 1 : order.BoneIDDemand;
            // Builds BiologyNumDemand + 1 ids. For example, a demand of 2 gives "1|Order0",
            // "1|Order1" and "1|Order2".
            var ids = Enumerable.Range(0, order.BiologyNumDemand + 1).Select(i => "1|Order" + i).ToList();
            for (int i = 0; i < ids.Count; i++)
                Db.AddOneBiologyAtHome(ids[i], bone, "1120,2120,1320,1420,1520,1620", MyTools.GetCurrentTimeStamp(), 0, 40 + 20 * i);
            // "1|Order0" is dropped from the list, so only the others are handed over.
            ids.RemoveAt(0); // one stays: the last creature at home is never handed over
            int gold = MyData.player.Gold, diamonds = MyData.player.Diamond, exp = MyData.player.Experience;
            // Each creature pays Price × GoldCoefficient / 1000, converted with Convert.ToInt32,
            // which rounds halves to even. For example, a price of 60 at a coefficient of 1500
            // pays 90.
            int pay = ids.Sum(id => System.Convert.ToInt32(MyData.sqliteDIC.dic_myBiologyHome[id].Price * order.GoldCoefficient / 1000f));

            OpenOrders();
            Click("IndentTaskPrefab2018", "BiologyIndent");
            Click(slot.gameObject);
            Assert.True(slot.IsCanFinishTask);
            Click("IndentTaskPrefab2018", "ChooseBiologyBtn");
            // Each creature's row is found by its id, and its first child is clicked to select it.
            foreach (string id in ids) Click(Under("BiologyIndentChooseBiology2018", id).transform.GetChild(0).gameObject);
            Click("BiologyIndentChooseBiology2018", "CommitTaskBtn");
            // The handed-over creatures leave home, and gold, diamonds and experience each rise by
            // the order's amounts.
            Assert.All(ids, id => Assert.False(MyData.sqliteDIC.dic_myBiologyHome.ContainsKey(id)));
            Assert.Equal(gold + pay, MyData.player.Gold);
            Assert.Equal(diamonds + order.DiamondNum, MyData.player.Diamond);
            Assert.Equal(exp + order.ExpNum, MyData.player.Experience);
            Assert.True(slot.CountDown > 0); // the next order is on its way
            Click("IndentTaskPrefab2018", "ImmediatelyBtn"); // (and comes now, with no creature that fits it, for the other tests)

            // the other order counts only the creature left, and its chooser lists it alone
            Click(other.gameObject);
            // Only "1|Order0" remains, so the any-one-creature order must count 1 of 1.
            Assert.EndsWith(" 1/1", Under("IndentTaskPrefab2018", "BioNumberDemand").GetComponent<UnityEngine.UI.Text>().text);
            Click("IndentTaskPrefab2018", "ChooseBiologyBtn");
            Assert.NotNull(Under("BiologyIndentChooseBiology2018", "1|Order0"));
            Assert.All(ids, id => Assert.Null(Under("BiologyIndentChooseBiology2018", id)));
            Click("BiologyIndentChooseBiology2018", "CloseButton");
            // The kept creature is removed and the any-one order is made unfillable again. The
            // cleanup is written to the database.
            Db.DeleteOneMyBiologyHomeBiology("1|Order0");
            CloseOrders();
            anyOne.BiologyNumDemand = 99; // (no creature fits it, for the other tests)
            Db.UpdateMyIndent_BioIndentTask(anyOne);
        }

        [Fact]
        public void ACreatureOrderForAnOriginOrADrawingWantsPartsOfIt()
        {
            IndentTaskNpcItemCont2018 slot = OpenCreatureOrder();
            for (MyData.player.Diamond = 100; slot.CountDown > 0; ) Click("IndentTaskPrefab2018", "ImmediatelyBtn");
            Indent_BioIndent_DataBase order = slot.BioIndent_DataBase;
            // The order is rewritten to demand only origin "plant*2" and one creature, then
            // written to the database.
            order.BoneIDDemand = -1; order.DrawingIDDemand = -1; order.AttributeDemand = "-1";
            order.OriginDrawingDemand = "plant*2"; order.BiologyNumDemand = 1;
            Db.UpdateMyIndent_BioIndentTask(order);
            CloseOrders();
            // The plant head and foot the tutorial's ten-draw gives, on an animal creature.
            Assert.False(MetBy(slot, "1|OnePlantPart", "1006101,1120,1320,1420,1520,1620"));
            Assert.True(MetBy(slot, "1|TwoPlantParts", "1006101,1120,1320,1420,1006501,1620"));
            Db.DeleteOneMyBiologyHomeBiology("1|OnePlantPart");
            Db.DeleteOneMyBiologyHomeBiology("1|TwoPlantParts");

            // Its animal body 1310 holds the digits of the machine head 31.., but no part is one.
            order.OriginDrawingDemand = "-1"; order.DrawingIDDemand = 3111;
            Db.UpdateMyIndent_BioIndentTask(order);
            Assert.False(MetBy(slot, "1|NoMachineHead", "1120,1201,1310,1420,1520,1620"));
            Db.DeleteOneMyBiologyHomeBiology("1|NoMachineHead");
            // The drawing demand is cleared and the count raised to 99, then written to the
            // database.
            order.DrawingIDDemand = -1; order.BiologyNumDemand = 99; // (no creature fits it, for the other tests)
            Db.UpdateMyIndent_BioIndentTask(order);
        }

        /// <summary>Whether the slot's order can be finished once a creature with these parts is at home.</summary>
        bool MetBy(IndentTaskNpcItemCont2018 slot, string id, string parts)
        {
            // The creature is added with bone 1 and stays at home afterwards, so callers delete
            // it. The orders are opened and switched to the creature page, where the given slot is
            // read.
            Db.AddOneBiologyAtHome(id, 1, parts, MyTools.GetCurrentTimeStamp(), 0, 40);
            OpenOrders();
            Click("IndentTaskPrefab2018", "BiologyIndent");
            bool met = slot.IsCanFinishTask;
            CloseOrders();
            return met;
        }

        /// <summary>Opens a merchant by its NPC (the camera brought there first, as the right-side hint or a drag does).</summary>
        BusinessCommItemCont[] OpenMerchant(string npc, string panel)
        {
            // The grade is raised to at least 8 before a merchant is opened.
            ReachGrade(8);
            // The camera is moved to two units above the NPC and given two seconds, so the tap
            // then lands on the NPC. The tap must print nothing.
            MyCameraCollerNew.Instance.NeedMoveCamera(GameObject.Find("NpcPoint/" + npc).transform.position + new Vector3(0, 2, 0));
            fx.Game.Wait(2);
            Assert.Equal("", fx.Game.Run("tap NpcPoint/" + npc));
            fx.Game.Wait(1);
            return Host.Game.Find(panel).GetComponentsInChildren<BusinessCommItemCont>();
        }

        void CloseMerchant(string panel)
        {
            Click(panel + "/Businessman", "CloseButton");
            fx.Game.Wait(1);
        }

        void Buy(BusinessCommItemCont item) { Click(item.businessCommItemUI.BuyButton.gameObject); }

        [Fact]
        public void TravellingMerchantSellsAMaterialForGoldAndTheSlotSellsOut()
        {
            // Picks a slot that is unsold, has a visible buy button, costs gold and sells a
            // material. First throws if no such slot exists.
            BusinessCommItemCont item = OpenMerchant("TravelBusinessman", "TravelBusinessmanPrefab2018").First(i => i.myBusinessmanDB.IsSold == 0 && i.businessCommItemUI.BuyButton.gameObject.activeInHierarchy
                && i.myBusinessmanDB.CurrencyType == "gold" && i.myBusinessman.CommodityType.StartsWith("material"));
            int id = item.myBusinessman.CommoditySelfId, gold = MyData.player.Gold;
            // The material is set to zero first, so the bought count equals the new stock.
            Db.UpdateMyMaterialNum(id, 0);
            Buy(item);
            Assert.Equal(gold - item.myBusinessmanDB.CurrencyNum, MyData.player.Gold);
            Assert.Equal(item.myBusinessmanDB.CommodityNumber, MyData.dicMyMaterialsDB[id]);
            // The slot is marked sold in the database and shows its sold-out mark.
            Assert.Equal(1, MyData.sqliteDIC.dic_myTravelBusinessman[item.itemID].IsSold);
            Assert.True(item.businessCommItemUI.SellOut.gameObject.activeSelf);
            CloseMerchant("TravelBusinessmanPrefab2018");
        }

        [Fact]
        public void MerchantGivesTheDrawingFriendshipAndOrnamentItSells()
        {
            const string panel = "TravelBusinessmanPrefab2018";
            BusinessCommItemCont[] items = OpenMerchant("TravelBusinessman", panel);
            // This build's merchant tables sell none of these: three slots show them, two of each for 10 gold.
            MyDrawing drawing = MyDictionary.dicDraw.Values.First(d => !MyData.myHaveDrawingWithIageName.ContainsKey(d.DrawingPic));
            string[] types = { "bp", "friendship", "ornament" };
            for (int i = 0; i < 3; i++)
            {
                // Table entries 9000 to 9002 are added. The first two point at that drawing, and
                // the ornament entry at self id 1.
                MyDictionary.dicTravelBusinessman[9000 + i] = new MyBusinessman { CommodityIdentifier = 9000 + i, CommodityType = types[i], CommoditySelfId = i < 2 ? drawing.DrawingID : 1 };
                // Each of the first three slots is redrawn to sell 2 of its entry for 10 gold.
                items[i].RefreshShow(new MyBusinessmanDB { ItemID = items[i].itemID, CommodityIdentifier = 9000 + i, CommodityNumber = 2, CurrencyType = "gold", CurrencyID = 1, CurrencyNum = 10 });
            }
            // Thirty gold pays for the three purchases.
            MyData.player.Gold += 30;
            var ornaments = MyData.sqliteDIC.dic_myDecorateWarehouse_ornament;
            int gold = MyData.player.Gold, friendship = MyData.player.Friendship, held = ornaments.GetValueOrDefault("ornament_1");
            Buy(items[0]);
            Buy(items[1]);
            Buy(items[2]);
            Assert.Equal(gold - 30, MyData.player.Gold);
            Assert.Equal(held + 2, ornaments.GetValueOrDefault("ornament_1")); // the ornament goes to the decoration warehouse
            Assert.True(MyData.myHaveDrawingWithIageId.ContainsKey(drawing.DrawingID)); // the first copy is the drawing, the second a chip
            // Two copies of the drawing arrive: the first is kept as the drawing and the second as
            // one chip.
            Assert.Equal(1, MyData.myDrawingChipDB[drawing.DrawingID][0]);
            Assert.Equal(friendship + 2, MyData.player.Friendship);
            // Friendship rises by two both in memory and in the database's player record.
            Assert.Equal(friendship + 2, MyData.sqliteDIC.myPlayer.Friendship);

            // the merchant's own goods again, for the other tests
            MyDictionary.dicTravelBusinessman.Remove(9000);
            MyDictionary.dicTravelBusinessman.Remove(9001);
            MyDictionary.dicTravelBusinessman.Remove(9002);
            MyData.player.Diamond = System.Math.Max(MyData.player.Diamond, 100);
            Click(panel + "/Businessman", "RefreshButton");
            fx.Game.Wait(1);
            CloseMerchant(panel);
        }

        [Fact]
        public void MerchantRefusesGoodsAFullWarehouseCannotHold()
        {
            // Picks an unsold, buyable material slot whose material id is below 10.
            BusinessCommItemCont item = OpenMerchant("TravelBusinessman", "TravelBusinessmanPrefab2018").First(i => i.myBusinessmanDB.IsSold == 0 && i.businessCommItemUI.BuyButton.gameObject.activeInHierarchy
                && i.myBusinessman.CommodityType.StartsWith("material") && i.myBusinessman.CommoditySelfId < 10);
            int id = item.myBusinessman.CommoditySelfId;
            // The material is filled to the maximum of its storage's current level, leaving no
            // room for the purchase.
            Db.UpdateMyMaterialNum(id, MyDictionary.dicMaterialStorage[id][MyData.myMaterialStorage[id].Level].StorageMaxNum);
            int gold = MyData.player.Gold, diamonds = MyData.player.Diamond;
            Buy(item);
            // The purchase is refused with a hint, the slot stays unsold, and neither gold nor
            // diamonds are spent.
            Assert.Equal("仓库空间不足", WaitOpenHint.LastText);
            Assert.Equal(0, MyData.sqliteDIC.dic_myTravelBusinessman[item.itemID].IsSold);
            Assert.Equal(gold, MyData.player.Gold);
            Assert.Equal(diamonds, MyData.player.Diamond);
            CloseMerchant("TravelBusinessmanPrefab2018");
        }

        [Fact]
        public void CaptainMerchantSellsAndRefreshesForDiamonds()
        {
            const string panel = "CaptainBusinessmanPrefab2018";
            BusinessCommItemCont item = OpenMerchant("CaptainBusinessman", panel).First(i => i.myBusinessmanDB.IsSold == 0 && i.businessCommItemUI.BuyButton.gameObject.activeInHierarchy
                && i.myBusinessmanDB.CurrencyType == "gold" && i.myBusinessman.CommodityType.StartsWith("material"));
            Db.UpdateMyMaterialNum(item.myBusinessman.CommoditySelfId, 0);
            int gold = MyData.player.Gold;
            Buy(item);
            Assert.Equal(gold - item.myBusinessmanDB.CurrencyNum, MyData.player.Gold);
            Assert.Equal(1, MyData.sqliteDIC.dic_myCaptainBusinessman[item.itemID].IsSold);

            int diamonds = MyData.player.Diamond;
            // The refresh price is read from the number shown on the button itself.
            int price = int.Parse(Under(panel + "/Businessman/RefreshButton", "DiamondNumber").GetComponent<UnityEngine.UI.Text>().text);
            Click(panel + "/Businessman", "RefreshButton");
            fx.Game.Wait(1);
            Assert.Equal(diamonds - price, MyData.player.Diamond);
            // After the refresh every captain slot is unsold again, including the one just bought.
            Assert.All(MyData.sqliteDIC.dic_myCaptainBusinessman.Values, s => Assert.Equal(0, s.IsSold));
            CloseMerchant(panel);
        }
    }
}
