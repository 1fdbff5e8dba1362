/*
 * Checks the player's own shop scene through the shared game: the material shelf, customers and
 * the cashier, levelling up, trees, offline earnings, the mailbox, shop expansion, popularity,
 * wallpaper, ornaments, creatures on sale and workshops. Helpers find UI objects by name beneath
 * an open panel and click that exact object, or tap scene objects by path, repeating until a
 * condition holds. Game state is set directly in the local database (Db) or MyData and read back
 * from the same stores. Several tests put back what they change, such as the shelf contents, grade
 * or stock, because all of them run in one game.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>The main screen and the shop scene.</summary>
    [Collection("game")]
    public class ShopTests
    {
        readonly GameFixture fx;
        public ShopTests(GameFixture fx) { this.fx = fx; }

        static SqliteMethodImplementation Db { get { return SqliteMethodImplementation.GetInstance(); } }

        /// <summary>The active object named name under the active object panel (whose Text child reads text, if given).</summary>
        static GameObject Under(string panel, string name, string text = null)
        {
            // The root must exist; its descendants, root included, are then searched for the first
            // with that name and, when text is given, a Text beneath it reading exactly text.
            // Inactive objects are skipped because GetComponentsInChildren runs without
            // includeInactive, and First throws when nothing matches.
            GameObject root = Host.Game.Find(panel);
            Assert.True(root != null, panel + " is not open");
            return root.GetComponentsInChildren<Transform>().Select(t => t.gameObject).First(g => g.name == name
                && (text == null || g.GetComponentsInChildren<Text>().Any(x => x.text == text)));
        }

        /// <summary>The host's click on this very object (list items share their paths).</summary>
        void Click(GameObject go) { Assert.True(UnityEngine.StandIn.Player.Click(go), go.name + " takes no click"); fx.Game.Wait(Host.Game.FrameTime * 2); }
        /// <summary>
        /// Clicks the object Under finds, then waits two host frames.
        /// </summary>
        void Click(string panel, string name, string text = null) { Click(Under(panel, name, text)); }
        /// <summary>Taps a scene object; again (up to 5 times) while a customer walking in front takes the tap instead.</summary>
        void Tap(string path, Func<bool> done)
        {
            // Up to five taps, 0.5 seconds apart, stopping as soon as done holds; if it never
            // holds the loop simply ends and the caller's next assertion decides.
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal("", fx.Game.Run("tap " + path));
                fx.Game.Wait(0.5f);
                if (done()) return;
            }
        }
        /// <summary>
        /// Done once an object is found at the path opens.
        /// </summary>
        void Tap(string path, string opens) { Tap(path, () => Host.Game.Find(opens) != null); }

        /// <summary>
        /// The shelf script sits on the first child of the sellMaterialShelf root;
        /// MaterialShelfPath reaches the same shelf (id 1) for taps.
        /// </summary>
        static MySellMaterialScript MaterialShelf { get { return GameObject.Find("sellMaterialShelf").transform.GetChild(0).GetComponent<MySellMaterialScript>(); } }
        const string MaterialShelfPath = "sellMaterialShelf/1/Child0/materialShelf";

        /// <summary>
        /// Writes the current count plus count: holding 12 and giving 5 writes 17.
        /// </summary>
        static void GiveMaterial(int id, int count) { Db.UpdateMyMaterialNum(id, MyData.dicMyMaterialsDB[id] + count); }

        void ClearMaterialShelf()
        {
            // Material id 0 means an empty shelf; tapping one would open the choose panel instead
            // of the info panel that has ClearButton.
            if (MaterialShelf.materialDB.CurrentMaterialID == 0) return;
            Tap(MaterialShelfPath, "ChooseSellResourceInfo2018");
            Click("ChooseSellResourceInfo2018", "ClearButton");
        }

        /// <summary>Puts count wood (material 1) on the shelf through its panels.</summary>
        void StockWood(int count)
        {
            // Picking wood puts 1 on the shelf and each AddButton press one more, hence count − 1
            // presses: count 3 means one pick and two presses.
            ClearMaterialShelf();
            GiveMaterial(1, count);
            Tap(MaterialShelfPath, "ChooseSellResource2018");
            Click("ChooseSellResource2018", "CanSell", "Wood");
            for (int i = 1; i < count; i++) Click("ChooseSellResourceInfo2018", "AddButton");
            Click("ChooseSellResourceInfo2018", "OKButton");
        }

        [Fact]
        public void StockingAMaterialShelfMovesGoodsBetweenWarehouseAndShelf()
        {
            ClearMaterialShelf();
            GiveMaterial(1, 10);
            // Read after giving 10, so every later check is relative to this stock.
            int have = MyData.dicMyMaterialsDB[1];
            Tap(MaterialShelfPath, "ChooseSellResource2018");
            Click("ChooseSellResource2018", "CanSell", "Wood");
            Click("ChooseSellResourceInfo2018", "AddButton");
            Click("ChooseSellResourceInfo2018", "AddButton");
            Click("ChooseSellResourceInfo2018", "OKButton");
            Assert.Null(Host.Game.Find("ChooseSellResource2018"));
            // One pick plus two adds moved 3 from the warehouse to the shelf.
            Assert.Equal(have - 3, MyData.dicMyMaterialsDB[1]);
            Assert.Equal(1, MaterialShelf.materialDB.CurrentMaterialID);
            Assert.Equal(3, MyData.sqliteDIC.dic_myMaterialShelf[1].CurrentMaterialNum);

            Tap(MaterialShelfPath, "ChooseSellResourceInfo2018");
            // Reduce then OK returns one unit: the warehouse goes to have − 2 and the shelf to 2.
            Click("ChooseSellResourceInfo2018", "ReduceButton");
            Click("ChooseSellResourceInfo2018", "OKButton");
            Assert.Equal(have - 2, MyData.dicMyMaterialsDB[1]);
            Assert.Equal(2, MyData.sqliteDIC.dic_myMaterialShelf[1].CurrentMaterialNum);

            Tap(MaterialShelfPath, "ChooseSellResourceInfo2018");
            // Clear returns everything and empties the shelf (material id 0).
            Click("ChooseSellResourceInfo2018", "ClearButton");
            Assert.Equal(have, MyData.dicMyMaterialsDB[1]);
            Assert.Equal(0, MyData.sqliteDIC.dic_myMaterialShelf[1].CurrentMaterialID);
        }

        [Fact]
        public void TakingGoodsBackIntoAFullWarehouseIsRefused()
        {
            StockWood(3);
            // The capacity for material 1 is looked up at the player's current storage level.
            int max = MyDictionary.dicMaterialStorage[1][MyData.myMaterialStorage[1].Level].StorageMaxNum;
            int have = MyData.dicMyMaterialsDB[1];
            // With the warehouse at capacity, returning even one unit must fail with the
            // warehouse-full hint, leaving 3 on the shelf and the stock at max.
            Db.UpdateMyMaterialNum(1, max);
            Tap(MaterialShelfPath, "ChooseSellResourceInfo2018");
            Click("ChooseSellResourceInfo2018", "ReduceButton");
            Click("ChooseSellResourceInfo2018", "OKButton");
            Assert.Equal("仓库已满", WaitOpenHint.LastText);
            Assert.Equal(3, MaterialShelf.materialDB.CurrentMaterialNum);
            Assert.Equal(max, MyData.dicMyMaterialsDB[1]);
            Click("ChooseSellResourceInfo2018", "CloseButton");
            // Stock is restored before clearing, so the 3 units have room to go back.
            Db.UpdateMyMaterialNum(1, have);
            ClearMaterialShelf();
        }

        [Fact]
        public void CustomersBuyFromTheShelfAndTheCashierIsCollected()
        {
            StockWood(3);
            int cashier = MyCheckstand.instance.gold;
            // Polls every 5 seconds, at most 120 times, until a customer buys and the shelf drops
            // below 3.
            for (int i = 0; i < 120 && MaterialShelf.materialDB.CurrentMaterialNum == 3; i++) fx.Game.Wait(5);
            Assert.True(MaterialShelf.materialDB.CurrentMaterialNum < 3, "no customer bought");
            Assert.True(MyCheckstand.instance.gold > cashier);

            int gold = MyData.player.Gold, takings = MyCheckstand.instance.gold;
            // Tapping the cashier ornament moves its takings into the player's gold and sets both
            // the cashier and its saved checkstand value to 0.
            Tap("OrnamentShop|ornament_10001_1", () => MyCheckstand.instance.gold == 0);
            Assert.Equal(gold + takings, MyData.player.Gold);
            Assert.Equal(0, MyCheckstand.instance.gold);
            Assert.Equal(0, MyData.dicMySingleData["checkstand"]);
            fx.Game.Wait(4); // the coins fly to the top bar, which then shows the new gold
            Assert.Equal(MyData.player.Gold.ToString(), MainInterfaceNew.Instance.goldNumber.text);
            ClearMaterialShelf();
        }

        [Fact]
        public void ExperiencePastTheThresholdRaisesTheLevelAndPaysItsReward()
        {
            int grade = MyData.player.Grade, experience = MyData.player.Experience, gold = MyData.player.Gold, wood = MyData.dicMyMaterialsDB[1];
            PlayerUpLevel next = MyDictionary.dicPlayerUpLevel[grade + 1];
            // Gives exactly what the current grade still needs plus 7: with a threshold of 100 and
            // 40 held, it gives 67, and the 107 leaves 7 after the level-up.
            Assert.True(MyGDEController.ExpUp(MyDictionary.dicPlayerUpLevel[grade].PlayExp - MyData.player.Experience + 7));
            fx.Game.Wait(0.5f);
            Assert.Equal(grade + 1, MyData.player.Grade);
            Assert.Equal(7, MyData.player.Experience);
            Assert.NotNull(Host.Game.Find("PlayerUpgrade2019"));
            // The next level's reward gold is paid, and its wood too when its MaterialDic holds
            // material 1.
            Assert.Equal(gold + next.Gold, MyData.player.Gold);
            Assert.Equal(wood + (next.MaterialDic.ContainsKey(1) ? next.MaterialDic[1] : 0), MyData.dicMyMaterialsDB[1]);
            // OK on the reward, then on the unlocks (the drawing page stays unused: no drawing at this level)
            for (int i = 0; i < 3 && Host.Game.Find("PlayerUpgrade2019") != null; i++)
                Click(Host.Game.Find("PlayerUpgrade2019").GetComponentsInChildren<Button>().Last(b => b.name == "OKButton").gameObject);
            // The loop above presses the last OKButton on each page until the upgrade panel is
            // gone, at most three times.
            fx.Game.Wait(0.5f);
            Assert.Null(Host.Game.Find("PlayerUpgrade2019"));
            MyData.player.Grade = MyDictionary.dicPlayerUpLevel.Keys.Max(); // the top grade takes no more experience
            Assert.False(MyGDEController.ExpUp(100000));
            MyData.player.Grade = grade; // back to the shared player's level, as the game's tester panel sets it
            MyData.player.Experience = experience;
        }

        [Fact]
        public void TappingACustomerShowsItsSpeechBubble()
        {
            MySceneNpcControllerBase npc = null;
            NpcTopHint hint = null;
            // A customer may walk out of reach between being found and being tapped: then another is found.
            for (int i = 0; i < 60 && (npc == null || hint == null || !MyDictionary.dicTalk[npc.NpcID].TextAll.Contains(hint.TalkText.text)); i++)
            {
                fx.Game.Wait(1);
                // Only a customer with both a talk entry and a shopping entry, whose talk icon is
                // active and whose collider is enabled, can be tapped now.
                npc = GameObject.Find("NpcPoint").GetComponentsInChildren<MySceneNpcControllerBase>().FirstOrDefault(n =>
                    MyDictionary.dicTalk.ContainsKey(n.NpcID) && MyDictionary.dicMyShoppingNpc.ContainsKey(n.NpcID) && new NpcTopHint(n.transform.Find("NpcTopHint")).Talk_talk.gameObject.activeInHierarchy && new NpcTopHint(n.transform.Find("NpcTopHint")).Talk_talkBoxCollider.enabled);
                if (npc == null) continue;
                hint = new NpcTopHint(npc.transform.Find("NpcTopHint"));
                // A customer who is buying also comments on the goods in the same bubble, so wait for a talk line.
                for (int t = 0; t < 5 && fx.Game.Run("tap " + Host.Game.FullPath(hint.Talk_talk)) == "" && !MyDictionary.dicTalk[npc.NpcID].TextAll.Contains(hint.TalkText.text); t++)
                    fx.Game.Wait(0.5f);
            }
            Assert.NotNull(npc);
            // The bubble must hold one of that customer's talk lines and its text box must be
            // shown.
            Assert.Contains(hint.TalkText.text, MyDictionary.dicTalk[npc.NpcID].TextAll);
            Assert.True(hint.TextBox.gameObject.activeInHierarchy);
        }

        [Fact]
        public void ClearingATreeTakesItsMaterialsOrSaysTheyAreShort()
        {
            // The tree at point 7 × 24 + 2 = 170 is named songshu_170.
            const int point = 7 * 24 + 2;
            // Material 4 set to 0 makes clearing refused with the materials-short hint, and the
            // tree stays.
            Db.UpdateMyMaterialNum(4, 0);
            Tap("Tree/songshu_" + point, "DiggingTreePrompt2018");
            Click("DiggingTreePrompt2018", "OkButton");
            Assert.Equal("所需材料不足", WaitOpenHint.LastText);
            Assert.NotNull(Host.Game.Find("Tree/songshu_" + point));

            // Gives 5 each of materials 1, 3 and 4; wood is read afterwards, so clearing must take
            // exactly 5 of it.
            GiveMaterial(1, 5); GiveMaterial(3, 5); GiveMaterial(4, 5);
            int wood = MyData.dicMyMaterialsDB[1];
            Click("DiggingTreePrompt2018", "CloseButton");
            Tap("Tree/songshu_" + point, "DiggingTreePrompt2018");
            Click("DiggingTreePrompt2018", "OkButton");
            fx.Game.Wait(0.5f);
            Assert.Null(Host.Game.Find("DiggingTreePrompt2018"));
            Assert.Null(Host.Game.Find("Tree/songshu_" + point));
            Assert.Equal(wood - 5, MyData.dicMyMaterialsDB[1]);
            // The tree's position entry is set to 0 once cleared.
            Assert.Equal(0, MyData.sqliteDIC.dic_treePosition[point]);
        }

        [Fact]
        public void ComingBackAfterTenMinutesPaysTheShelfSalesIntoTheCashier()
        {
            StockWood(5);
            int cashier = MyCheckstand.instance.gold;
            ComeBackAfter(600);
            // The game must count at least the 600 seconds away.
            Assert.True(EarningsContrller.time >= 600);
            int sold = EarningsContrller.marketr_MaterialDic[1]; // ten periods, at most ±10 %, all 5 at most
            // At least 4 of the 5 wood sold, and the shelf holds no more than what was left.
            Assert.True(sold >= 4 && MaterialShelf.materialDB.CurrentMaterialNum <= 5 - sold);
            Assert.True(EarningsContrller.gold >= sold * MyDictionary.dicMaterial[1].MaterialPrice); // and any creature sold while away
            Assert.True(MyCheckstand.instance.gold >= cashier + EarningsContrller.gold);
            Assert.Contains("GoldNumber \"" + MyCheckstand.instance.gold + "\"", fx.Game.Run("show OrnamentShop|ornament_10001_1"));
            Assert.Equal(MyCheckstand.instance.gold, MyData.dicMySingleData["checkstand"]); // and saved, not only shown
        }

        [Fact]
        public void TheMailboxOpensOnTheVisitorsList()
        {
            Tap("youxiang", "DetailedListPrefab2018");
            Transform tabs = Host.Game.Find("DetailedListPrefab2018/DetailedList/ChooseTypeButtons").transform;
            // Of the first five tabs only the second (the visitors) is active.
            Assert.Equal(new[] { false, true, false, false, false }, Enumerable.Range(0, 5).Select(i => tabs.GetChild(i).gameObject.activeSelf));
            // One VisitorFoot is drawn per entry in haveLoveAndLike's list.
            Assert.Equal(DetailedListPrefab2018Activity.haveLoveAndLike.list.Count, Host.Game.Find("DetailedListPrefab2018").GetComponentsInChildren<VisitorFoot>().Length);
            Click("DetailedListPrefab2018", "GrayBackground");
            Assert.Null(Host.Game.Find("DetailedListPrefab2018"));
        }

        [Fact]
        public void ExpandingTheShopPaysAndRaisesTheExpandLevel()
        {
            int level = MyData.dicMySingleData["expandLevel"];
            MyShopExtend next = MyDictionary.dicShopExtend[level + 1];
            // The next expansion must have cost type 1, the one for which the gold checks below
            // apply.
            Assert.Equal(1, next.extendCostType);
            int gold = MyData.player.Gold, grade = MyData.player.Grade;
            // One gold short and one grade short, so the buy button is hidden and, once the grade
            // is raised, the purchase is refused.
            MyData.player.Gold = next.extendCostNum - 1;
            MyData.player.Grade = next.extendUnlockLevel - 1; // as the game's tester panel sets it
            fx.Game.Run("click ShopButton");
            fx.Game.Run("click BigTypeButtons/Child5");
            // The expansion item bound to exactly this table row, not any other level's.
            GameObject buy = UnityEngine.Object.FindObjectsOfType<MyShopping2018Extend>().Single(e => e.extend == next).transform.Find("ShopItem/BuyAgainExpendButton").gameObject;
            Assert.False(buy.activeSelf); // below its level only the level hint shows
            MyData.player.Grade = next.extendUnlockLevel;
            fx.Game.Run("click ShopPrefab2018/CloseButton");
            fx.Game.Run("click ShopButton"); // shown again, the expansion checks the level
            fx.Game.Run("click BigTypeButtons/Child5");
            Click(buy);
            // The refusal text is the language table's GoldNotEnough_Text in the current language,
            // and the expand level stays.
            Assert.Equal(MyDictionary.dicLanguageTable["GoldNotEnough_Text"][MyData.LanguageID], WaitOpenHint.LastText);
            Assert.Equal(level, MyData.dicMySingleData["expandLevel"]);

            // Giving gold + cost means paying leaves exactly the original gold.
            MyData.player.Gold = gold + next.extendCostNum;
            Click(buy);
            fx.Game.Wait(1);
            Assert.Equal(level + 1, MyData.dicMySingleData["expandLevel"]);
            Assert.Equal(gold, MyData.player.Gold);
            // The shop's row count becomes the one this expansion sets.
            Assert.Equal(next.extendRow, MyData.shopItemRow);
            Transform walls = GameObject.FindWithTag("WallPaper").transform; // one new row or column: each wall piece on its own point
            Assert.Equal(walls.childCount, walls.Cast<Transform>().Select(w => w.position).Distinct().Count());
            Assert.Equal("扩充成功", WaitOpenHint.LastText);
            Assert.Null(Host.Game.Find("ShopPrefab2018/GoodsController")); // the shop closes (it stays loaded, its parts off)
            MyData.player.Grade = grade;
        }

        [Fact]
        public void ThePopularityPanelListsTheUnlocksOfTheLevel()
        {
            fx.Game.Run("click Popularity");
            GameObject panel = Host.Game.Find("PopularityPanel(Clone)");
            Assert.NotNull(panel);
            // The last popularity row, in dictionary order, whose threshold the player's
            // popularity has reached.
            MyPopularity level = MyDictionary.dicMyPopularity.Values.Last(p => p.PopularityNum <= MyData.player.Popularity);
            Assert.Equal(level.SceneNpcMaxNumber.ToString(), Under("PopularityPanel(Clone)", "NpcNum").GetComponent<Text>().text);
            // One child per unlock listed for that row.
            Assert.Equal(level.listUnlock.Count, Under("PopularityPanel(Clone)", "UnlockItemContent_1").transform.childCount);
            fx.Game.Wait(0.5f);
            Click("PopularityPanel(Clone)", "GrayBackground");
            fx.Game.Wait(0.1f);
            Assert.Null(Host.Game.Find("PopularityPanel(Clone)"));
        }

        /// <summary>Opens the shop (by shopButton) on top tab n and presses the buy button of the item titled title.</summary>
        void BuyInShop(int tab, string title, string shopButton = "ShopButton")
        {
            // The item is the parent of the TitleName text that reads title; its
            // BuyAgainExpendButton is clicked by object.
            fx.Game.Run("click " + shopButton);
            fx.Game.Run("click BigTypeButtons/Child" + tab);
            Transform item = Under("CommodityScroll", "TitleName", title).transform.parent;
            Click(item.GetComponentsInChildren<Button>().First(b => b.name == "BuyAgainExpendButton").gameObject);
            fx.Game.Wait(0.5f);
        }

        [Fact]
        public void CoveringAllWallsBuysTheWallpaperForEachWallTileNotYetCovered()
        {
            MyShopDecorate_WallPaper paper = MyDictionary.dicMyShopWallPaper["WallPaper_2"];
            int covered = Db.GetNumberOfThings("WallPaper_2", "shop_WallPaper");
            // Tiles left to cover = rows + columns − walls already wearing WallPaper_2 − copies in
            // the warehouse: 6 + 6 − 4 − 1 = 7.
            int tiles = MyData.shopItemRow + MyData.shopItemColumn - covered
                - Db.GetNumberOfThings("WallPaper_2", "myDecorateWarehouse_wallpaper");
            // Gold is raised to at least the price of all tiles, and gold keeps the value set.
            int gold = MyData.player.Gold = Math.Max(MyData.player.Gold, paper.decorateCostNum * tiles);
            fx.Game.Run("click ShopButton");
            fx.Game.Run("click BigTypeButtons/Child4");
            fx.Game.Run("click Shop_WallPaper");
            Assert.Equal("", fx.Game.Run("click CommodityItemContent/WallPaper|WallPaper_2/ShopItem/BuyAgainExpendButton"));
            fx.Game.Wait(0.5f);
            Click("MapEditorPrefab2018", "OverspreadButton");
            Assert.Equal("Cover all with " + tiles + " " + MyDictionary.dicLanguageTable[paper.decorateName][MyData.LanguageID] + "?",
                Under("MapEditorBuyOrSell2018", "BuyHint").GetComponent<Text>().text);
            Click("MapEditorBuyOrSell2018", "BuyButton");
            fx.Game.Wait(0.5f);
            // The covering costs the unit price times the tiles counted above.
            Assert.Equal(gold - paper.decorateCostNum * tiles, MyData.player.Gold);
            Assert.True(Db.GetNumberOfThings("WallPaper_2", "shop_WallPaper") > covered); // the walls the shop has now wear it
            Click("MapEditorPrefab2018", "YesButton");
            fx.Game.Wait(0.5f);
            Assert.Null(Host.Game.Find("MapEditorPrefab2018"));
        }

        [Fact]
        public void AnOrnamentIsBoughtPlacedTurnedStoredAndSold()
        {
            // buy from the editor's own shop: the shop hands over to one editor, whose OK pays and places
            MyShopDecorate_Ornament ornament = MyDictionary.dicMyShopOrnament["ornament_1"];
            int gold = MyData.player.Gold = Math.Max(MyData.player.Gold, ornament.decorateCostNum);
            // Keys before buying, so the new ornament's key is the single one added.
            var before = MyData.sqliteDIC.dic_shop_ornament.Keys.ToList();
            fx.Game.Run("click SiteEditorButton");
            fx.Game.Wait(0.5f);
            BuyInShop(4, "Ornament 1", "MapEditor/GoShopButton");
            // The shop hands over to the open editor; a second editor must not appear.
            Assert.Null(Host.Game.Find("MapEditorPrefab2018#1"));
            // One gold short: OK is refused with the not-enough hint, then the gold is restored
            // and OK pays and places.
            MyData.player.Gold = ornament.decorateCostNum - 1;
            Click("MapEditorPrefab2018", "OkButton");
            Assert.Equal(MyDictionary.dicLanguageTable["GoldNotEnough_Text"][MyData.LanguageID], WaitOpenHint.LastText);
            MyData.player.Gold = gold;
            Click("MapEditorPrefab2018", "OkButton");
            fx.Game.Wait(0.5f);
            Assert.Equal(gold - ornament.decorateCostNum, MyData.player.Gold);
            int key = MyData.sqliteDIC.dic_shop_ornament.Keys.Single(k => !before.Contains(k));
            Assert.Equal("ornament_1", MyData.sqliteDIC.dic_shop_ornament[key].decorateID);
            Click("MapEditorPrefab2018", "YesButton");
            fx.Game.Wait(0.5f);
            Assert.Null(Host.Game.Find("MapEditorPrefab2018"));
            GameObject placed = Host.Game.Find("Ornament/OrnamentShop|ornament_1_" + key);
            Assert.NotNull(placed);

            // edit the layout: a stocked shelf stays, the ornament turns and goes to the warehouse
            StockWood(2);
            // Warehouse copies before storing, 0 when the ornament has no entry yet.
            int stored = MyData.sqliteDIC.dic_myDecorateWarehouse_ornament.TryGetValue("ornament_1", out int n) ? n : 0;
            fx.Game.Run("click SiteEditorButton");
            fx.Game.Wait(0.5f);
            // The shelf's point before the drag, so the move can be checked after OK.
            int point = MyData.sqliteDIC.dic_myMaterialShelf[1].PointID;
            Tap(MaterialShelfPath, () => MyMaterialShelfController.instance != null);
            Assert.Equal("", fx.Game.Run("drag sellMaterialShelf/1/Child0/move -150 -80")); // the shelf is moved, and OK keeps it
            Click("MapEditorPrefab2018", "OkButton");
            Assert.NotEqual(point, MyData.sqliteDIC.dic_myMaterialShelf[1].PointID);
            Tap(MaterialShelfPath, () => MyMaterialShelfController.instance != null);
            // A stocked shelf cannot go to the warehouse; the hint says the shelf holds resources.
            Click("MapEditorPrefab2018", "PutInWareButton");
            Assert.Equal("当前货架放有资源", WaitOpenHint.LastText);
            Click("MapEditorPrefab2018", "CancelButton");
            MyOrnamentLinsten linsten = placed.GetComponent<MyOrnamentLinsten>();
            // Rotating flips the sign of local_X.
            int direction = linsten.local_X;
            Tap(Host.Game.FullPath(placed.transform), () => MyOrnamentControler.instance != null);
            Click("MapEditorPrefab2018", "RotateButton");
            Assert.Equal(-direction, linsten.local_X);
            Click("MapEditorPrefab2018", "PutInWareButton");
            fx.Game.Wait(0.5f);
            // Storing destroys the placed object, which Unity's equality then reports as null.
            Assert.True(placed == null);
            Assert.False(MyData.sqliteDIC.dic_shop_ornament.ContainsKey(key));
            Assert.Equal(stored + 1, MyData.sqliteDIC.dic_myDecorateWarehouse_ornament["ornament_1"]);
            Click("MapEditorPrefab2018", "YesButton");
            fx.Game.Wait(0.5f);
            ClearMaterialShelf();

            // sell it from the decoration warehouse
            gold = MyData.player.Gold;
            fx.Game.Run("click ShopButton");
            fx.Game.Run("click ShopPrefab2018/DecorateWarehouse");
            fx.Game.Wait(0.5f);
            Click("DecorateWarehouse2018", "Shop_Decorate");
            Click("DecorateWarehouse2018", "Shop_Ornament");
            Transform item = Under("DecorateWarehouse2018", "Name", "Ornament 1").transform;
            while (item.GetComponents<Warehouse_Ornament>().Length == 0) item = item.parent;
            Click(item.GetComponentsInChildren<Button>().First(b => b.name == "SellButton").gameObject);
            Click("MapEditorBuyOrSell2018", "SellButton");
            fx.Game.Wait(0.5f);
            Assert.Equal(gold + ornament.sellPrice, MyData.player.Gold); // the price the panel shows
            Assert.Equal(stored, MyData.sqliteDIC.dic_myDecorateWarehouse_ornament.TryGetValue("ornament_1", out n) ? n : 0);
            Click("DecorateWarehouse2018", "CloseButton");
            fx.Game.Wait(0.5f);
            Assert.Null(Host.Game.Find("DecorateWarehouse2018/DecorateWarehouse"));
        }

        [Fact]
        public void AStarterCreatureOnSaleShowsItsPanelAndIsBought()
        {
            MySellBioScript shelf = GameObject.Find("sellBioShelf").transform.GetChild(0).GetComponent<MySellBioScript>();
            // "0" is what the empty creature shelf holds.
            Assert.Equal("0", shelf.BioID);
            foreach (string name in new[] { "SaleA", "SaleB" })
                Db.AddOneBiologyAtHome("1|" + name, 1, "1054101,1054201,1054301,1054501,1054601", MyTools.GetCurrentTimeStamp(), 0, 50);
            Tap("sellBioShelf/1/Child0/bioShelf", "ChooseSellBiology2018");
            mySellBioGridItemController[] items = Host.Game.Find("ChooseSellBiology2018").GetComponentsInChildren<mySellBioGridItemController>();
            Click(items.First(i => i.bioID == "1|SaleA").transform.GetChild(0).gameObject);
            Click(items.First(i => i.bioID == "1|SaleB").transform.GetChild(0).gameObject);
            Assert.Equal("当前选择数量已满", WaitOpenHint.LastText); // one shelf
            Click("ChooseSellBiology2018", "SellButton");
            fx.Game.Wait(0.5f);
            Assert.Null(Host.Game.Find("ChooseSellBiology2018"));
            Assert.Equal("1|SaleA", shelf.BioID);
            // The creature on sale has state Sell at home.
            Assert.Equal(MyBiologyHomeBioState.Sell, MyData.sqliteDIC.dic_myBiologyHome["1|SaleA"].BiologyState);

            Tap("sellBioShelf/1/Child0/bioShelf", "SellBiologyAppraisal2018");
            Assert.Equal("SaleA", Under("SellBiologyAppraisal2018", "BiologyName").GetComponent<Text>().text);
            Click("SellBiologyAppraisal2018", "CloseButton");

            int cashier = MyCheckstand.instance.gold;
            for (int i = 0; i < 480 && shelf.BioID != "0"; i++) fx.Game.Wait(5); // a buyer of its attribute comes every 300 s or so
            Assert.Equal("0", shelf.BioID); // its best attribute (the starter drawings': 5) is one a customer prefers
            Assert.True(MyCheckstand.instance.gold > cashier);
        }

        [Fact]
        public void AWorkshopIsBoughtBuiltAtOnceWithDiamondsAndOpened()
        {
            MyShopBuild build = MyDictionary.dicShopBuild.Values.First(b => b.noID == 1);
            // Workshop ids follow (noID − 1) × 3 + 1: noID 1 gives 1, noID 3 gives 7.
            int id = (build.noID - 1) * 3 + 1;
            Assert.False(MyData.sqliteDIC.dic_myProductionBuilding.ContainsKey(id));
            // Gold is first raised to at least the price, then set one below it, so the purchase
            // is refused with the gold-short hint and no building appears.
            int gold = MyData.player.Gold = Math.Max(MyData.player.Gold, build.costMoney[0]);
            MyData.player.Gold = build.costMoney[0] - 1;
            BuyInShop(2, "Workshop 1");
            Assert.Equal("金币不足", WaitOpenHint.LastText);
            Assert.False(MyData.sqliteDIC.dic_myProductionBuilding.ContainsKey(id));

            MyData.player.Gold = gold;
            BuyInShop(2, "Workshop 1");
            Assert.Equal(gold - build.costMoney[0], MyData.player.Gold);
            // A bought workshop starts in the Build state.
            Assert.Equal(MyProductionBuildingState.Build, MyData.sqliteDIC.dic_myProductionBuilding[id].BuildingState);
            ProductionBuildingNew building = GameObject.FindWithTag("sceneProductionBuild").GetComponentsInChildren<ProductionBuildingNew>().Single(b => b.BuildingID == id);

            // run it: still building, a tap tells the time left; diamonds finish it; a tap then opens it
            string path = Host.Game.FullPath(building.transform);
            // Taps until a hint other than the earlier gold-short one shows.
            Tap(path, () => WaitOpenHint.LastText != "金币不足");
            int diamonds = MyData.player.Diamond = Math.Max(MyData.player.Diamond, 100);
            // The speed-up costs diamonds and ends the Build state.
            Click(building.upAndBuildCom.AccelerateButton.gameObject);
            fx.Game.Wait(0.5f);
            Assert.True(MyData.player.Diamond < diamonds);
            Assert.NotEqual(MyProductionBuildingState.Build, MyData.sqliteDIC.dic_myProductionBuilding[id].BuildingState);
            Tap(path, MyUIName.buildInforShowPrefabNew);
            Click(MyUIName.buildInforShowPrefabNew, "CloseButton");
            fx.Game.Wait(0.5f);
            Assert.Null(Host.Game.Find(MyUIName.buildInforShowPrefabNew));
        }

        /// <summary>Buys workshop noID and builds it at once with diamonds, as AWorkshopIsBoughtBuiltAtOnceWithDiamondsAndOpened does.</summary>
        ProductionBuildingNew Workshop(int noID)
        {
            // Ensures the price in gold and 100 diamonds, buys, finds the workshop by its derived
            // id and speeds it up.
            MyData.player.Gold = Math.Max(MyData.player.Gold, MyDictionary.dicShopBuild.Values.First(b => b.noID == noID).costMoney[0]);
            MyData.player.Diamond = Math.Max(MyData.player.Diamond, 100);
            BuyInShop(2, "Workshop " + noID);
            ProductionBuildingNew building = GameObject.FindWithTag("sceneProductionBuild").GetComponentsInChildren<ProductionBuildingNew>()
                .Single(b => b.BuildingID == (noID - 1) * 3 + 1);
            Click(building.upAndBuildCom.AccelerateButton.gameObject);
            return building;
        }

        /// <summary>The app goes to the background and comes back seconds later by the server's clock.</summary>
        void ComeBackAfter(int seconds) { Assert.Equal("", fx.Game.Run("pause " + seconds)); }

        void OpenInfo(ProductionBuildingNew building) { Tap(Host.Game.FullPath(building.transform), MyUIName.buildInforShowPrefabNew); }

        [Fact]
        public void AWorkshopCreatureProducesUpToTheLimitAndATapCollectsUnlessTheWarehouseIsFull()
        {
            ProductionBuildingNew building = Workshop(2);
            int material = building.Config.ProductionMaterialTypeID;
            Db.AddOneBiologyAtHome("1|Worker", 1, "1101,1201,1301,1501,1601", MyTools.GetCurrentTimeStamp(), 0, 50);
            OpenInfo(building);
            Click(MyUIName.buildInforShowPrefabNew, "ChangeBiologyButton");
            // The worker's choose button is picked from its row in the choose panel; the panel
            // closes and both the building and the creature switch to producing.
            Click(Under(MyUIName.buildChooseBiologyPrefabNew, "1|Worker").GetComponentsInChildren<Button>().First(b => b.name == "Button_ChooseBio").gameObject);
            Assert.Null(Host.Game.Find(MyUIName.buildChooseBiologyPrefabNew));
            Assert.Equal(MyProductionBuildingState.Production, MyData.sqliteDIC.dic_myProductionBuilding[building.BuildingID].BuildingState);
            Assert.Equal(MyBiologyHomeBioState.Produce, MyData.sqliteDIC.dic_myBiologyHome["1|Worker"].BiologyState);

            float interval = building.ActualProductionAttribute.ActualProductionInterval;
            // Away for two intervals plus one second, so exactly two items: an interval of 30
            // gives 61 seconds and 2.
            ComeBackAfter((int)(2 * interval) + 1);
            Assert.Equal(2, building.ProducedNumber());
            int max = MyDictionary.dicMaterialStorage[material][MyData.myMaterialStorage[material].Level].StorageMaxNum;
            // A full warehouse makes the tap refused with the warehouse-full hint, and both counts
            // stay.
            Db.UpdateMyMaterialNum(material, max);
            Tap(Host.Game.FullPath(building.transform), () => WaitOpenHint.LastText == "仓库已满");
            Assert.Equal(max, MyData.dicMyMaterialsDB[material]);
            Assert.Equal(2, building.ProducedNumber());

            Db.UpdateMyMaterialNum(material, 0);
            // With the warehouse emptied, the tap collects both items and leaves nothing produced.
            Tap(Host.Game.FullPath(building.transform), () => MyData.dicMyMaterialsDB[material] > 0);
            Assert.Equal(2, MyData.dicMyMaterialsDB[material]);
            Assert.Equal(0, building.ProducedNumber());
            OpenInfo(building);
            Click(MyUIName.buildInforShowPrefabNew, "AccelerateButton"); // the diamond speed-up fills the storage
            Assert.Equal(building.Config.StorageUpperLimit, building.ProducedNumber());
            Click(MyUIName.buildInforShowPrefabNew, "CloseButton");
            // Long enough for three more items than the limit, yet the count stays at the limit.
            ComeBackAfter((int)((building.Config.StorageUpperLimit + 3) * interval));
            Assert.Equal(building.Config.StorageUpperLimit, building.ProducedNumber());
        }

        [Fact]
        public void AWorkshopUpgradeWantsItsMaterialsThenPaysAndSpeedsUpForDiamonds()
        {
            ProductionBuildingNew building = Workshop(3);
            MyProductionBuilding level = building.Config;
            // The cost reads as material id and count split on '*': "5*3" gives need = [5, 3].
            var need = level.UpgradeAssetCost.Split('*').Select(int.Parse).ToArray();
            // One unit short: the upgrade is refused with the materials-short hint and the state
            // stays None.
            Db.UpdateMyMaterialNum(need[0], need[1] - 1);
            OpenInfo(building);
            Click(MyUIName.buildInforShowPrefabNew, "UpgradeButton");
            Assert.Equal("材料不足", WaitOpenHint.LastText);
            Assert.Equal(MyProductionBuildingState.None, building.Data.BuildingState);

            // Now exactly the needed count, so upgrading leaves 0 of that material.
            GiveMaterial(need[0], 1);
            int gold = MyData.player.Gold = Math.Max(MyData.player.Gold, level.UpgradeGoldCost);
            // 100 diamonds above the upgrade cost remain for the speed-up.
            int diamonds = MyData.player.Diamond = Math.Max(MyData.player.Diamond, level.UpgradeDiamondCost + 100);
            Click(MyUIName.buildInforShowPrefabNew, "UpgradeButton");
            fx.Game.Wait(0.5f);
            Assert.Null(Host.Game.Find(MyUIName.buildInforShowPrefabNew));
            Assert.Equal(MyProductionBuildingState.Upgrade, building.Data.BuildingState);
            Assert.Equal(gold - level.UpgradeGoldCost, MyData.player.Gold);
            Assert.Equal(diamonds - level.UpgradeDiamondCost, MyData.player.Diamond);
            Assert.Equal(0, MyData.dicMyMaterialsDB[need[0]]);

            // Priced from the time left before clicking; exactly this must be taken on top of the
            // upgrade's own diamonds.
            int price = MyTools.AccelerateDiamond(building.SurplusBuildTime());
            Click(building.upAndBuildCom.AccelerateButton.gameObject);
            Assert.Equal(level.BuildingLevel + 1, MyData.sqliteDIC.dic_myProductionBuilding[building.BuildingID].BuildingLevel);
            Assert.Equal(MyProductionBuildingState.None, building.Data.BuildingState);
            Assert.Equal(diamonds - level.UpgradeDiamondCost - price, MyData.player.Diamond);
        }
    }
}
