/*
 * Drives the creature screens the way a player would: panels open by command or by main-menu call,
 * buttons are pressed by object name, and after each press the game runs forward so the next
 * frame's UI exists. Each test first seeds what it needs straight into the save data, such as
 * creatures, drawings, designs, materials and currency. It then checks both the on-screen text and
 * the cached records, and afterwards closes its panels and removes the creatures it added, because
 * every test shares one running game. Screens gated by level run inside AtGrade, which restores
 * the old level even when an assertion fails.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using StandIn = UnityEngine.StandIn.Player;

namespace Game.Tests
{
    /// <summary>Creatures: the home, its expansion, the DIY house, the manual, the production line.</summary>
    [Collection("game")]
    public class CreatureTests
    {
        readonly GameFixture fx;
        public CreatureTests(GameFixture fx) { this.fx = fx; }

        static SqliteMethodImplementation Db { get { return SqliteMethodImplementation.GetInstance(); } }
        /// <summary>
        /// The cat's six part pictures, stored as the design's part list by AddDrawingManual.
        /// </summary>
        const string Cat = "animal.1.head,animal.1.face,animal.1.body,animal.1.hand,animal.1.foot,animal.1.tail";

        /// <summary>The active object named name under the open panel.</summary>
        static GameObject Under(string panel, string name)
        {
            // The assert gives a readable failure when the panel is closed; First still throws if
            // no child carries the name.
            GameObject root = Host.Game.Find(panel);
            Assert.True(root != null, panel + " is not open");
            return root.GetComponentsInChildren<Transform>().Select(t => t.gameObject).First(g => g.name == name);
        }

        /// <summary>
        /// StandIn.Click answers false when the object takes no click; the fifth of a second lets
        /// the click's effects run before the next check.
        /// </summary>
        void Click(GameObject go) { Assert.True(StandIn.Click(go), go.name + " takes no click"); fx.Game.Wait(0.2f); }
        void Click(string panel, string name) { Click(Under(panel, name)); }

        /// <summary>Clicks each path in turn, a second apart (a panel opens at the end of its frame).</summary>
        void ClickEach(params string[] paths)
        {
            foreach (string path in paths)
            {
                // The test expects an empty answer from the click command, and a one-second wait
                // after it.
                Assert.Equal("", fx.Game.Run("click " + path));
                fx.Game.Wait(1);
            }
        }

        /// <summary>Runs a job at a player level (set as the game's tester panel sets it), then puts the level back.</summary>
        static void AtGrade(int grade, Action job)
        {
            int old = MyData.player.Grade;
            // Math.Max only raises the level, so a player already above the grade keeps their own.
            MyData.player.Grade = Math.Max(old, grade);
            try { job(); }
            finally { MyData.player.Grade = old; }
        }

        /// <summary>Creatures come into the home as the game adds them (production, rewards).</summary>
        static string AddCreature(string name, string parts, MyBiologyHomeBioState state = MyBiologyHomeBioState.Rest, long restoreEnd = 0)
        {
            // The id doubles as the object name in the home list, so "1|HomeA" is later found at
            // "1|HomeA/1|HomeA" under the list content.
            string id = "1|" + name;
            Db.AddOneBiologyAtHome(id, 1, parts, MyTools.GetCurrentTimeStamp(), 0, 50, 0, 0, state, 0, 0, "0", 0, 0, restoreEnd);
            return id;
        }

        /// <summary>The cat's six drawings, collected as an egg gives them (the collected set unlocks the original style).</summary>
        static void CollectCat()
        {
            // A drawing already held, by ID or by picture name, is skipped, so repeated calls from
            // several tests add no duplicates.
            foreach (int id in new[] { 1101, 1201, 1301, 1401, 1501, 1601 })
                if (!MyData.myHaveDrawingWithIageId.ContainsKey(id) && !MyData.myHaveDrawingWithIageName.ContainsKey(MyDictionary.dicDraw[id].DrawingPic))
                    Db.AddOneMyDrawing(id, MyTools.GetCurrentTimeStamp(), 1);
            // Proves the six drawings together count as the full cat set.
            Assert.True(MyTools.IsCollectAll("animal.1.head"));
        }

        /// <summary>Gold and diamonds back up to a working amount, as the game's tester panel sets them.</summary>
        static void TopUp()
        {
            // Each amount is only raised to its floor, 1000 gold or 100 diamonds, never lowered,
            // and the matching Change call follows the write.
            if (MyData.player.Gold < 1000) { MyData.player.Gold = 1000; MyGDEController.ChangeGold(); }
            if (MyData.player.Diamond < 100) { MyData.player.Diamond = 100; MyGDEController.ChangeDiamond(); }
        }

        void OpenManual()
        {
            // Opens the DIY screen first; the manual button lives on it.
            MainInterfaceNew.Instance.GoDIY();
            fx.Game.Wait(0.5f);
            Click("DIYPrefab2018", "ManualBtn");
            fx.Game.Wait(0.5f);
        }

        [Fact]
        public void HomeFiltersLocksReleasesAndSpeedsUpRecovery()
        {
            // A and B rest, S is on sale, R recovers for 600 more, and W recovers for 10 more, so
            // the ten-second wait below brings W to rest.
            string a = AddCreature("HomeA", "1101,1201,1301,1501,1601");
            string b = AddCreature("HomeB", "2101,2201,2301,2501,2601");
            string s = AddCreature("HomeS", "3101,3201,3301,3501,3601", MyBiologyHomeBioState.Sell);
            string r = AddCreature("HomeR", "1102,1202,1302,1502,1602", MyBiologyHomeBioState.Restore, MyTools.GetCurrentTimeStamp() + 600);
            string w = AddCreature("HomeW", "1101,1201,1301,1501,1601", MyBiologyHomeBioState.Restore, MyTools.GetCurrentTimeStamp() + 10);
            int count = Db.GetAllMyBiologyHomeBio().Count;
            fx.Game.Run("click BiologyHomeButton");
            fx.Game.Wait(1);
            // The counter reads count/limit; with seven creatures and a limit of 30 it would read
            // "7/30".
            Assert.Equal(count + "/" + MyData.dicMySingleData["bioHomeLimt"], Under("BiologyHome2018", "BiologyNumberText").GetComponent<Text>().text);

            Transform content = Under("BiologyHome2018", "BiologyItemContent").transform;
            TopUp();
            int diamonds = MyData.player.Diamond;
            // A creature's list item sits at id/id under the list content.
            Click(content.Find(r + "/" + r).gameObject);
            Click("HomeBiologyInfor2018", "ImmediatelyRestoreButton");
            fx.Game.Wait(1);
            // Recovering at once costs diamonds and puts R straight to rest.
            Assert.True(MyData.player.Diamond < diamonds);
            Assert.Equal(MyBiologyHomeBioState.Rest, MyData.sqliteDIC.dic_myBiologyHome[r].BiologyState);

            // Each click on the lock button toggles the lock between 1 and 0.
            Click(content.Find(a + "/" + a + "/LockButton").gameObject);
            Assert.Equal(1, MyData.sqliteDIC.dic_myBiologyHome[a]._Lock);
            Click(content.Find(a + "/" + a + "/LockButton").gameObject);
            Assert.Equal(0, MyData.sqliteDIC.dic_myBiologyHome[a]._Lock);
            // A creature on sale refuses the lock: the hint shows and its lock stays 0.
            Click(content.Find(s + "/" + s + "/LockButton").gameObject);
            Assert.Equal("售卖中", WaitOpenHint.LastText);
            Assert.Equal(0, MyData.sqliteDIC.dic_myBiologyHome[s]._Lock);

            // The sell filter shows only creatures on sale, so S stays active and A is hidden.
            Click("BiologyHome2018", "StateFilterOpenButton");
            Click("BiologyHome2018", "SellButton");
            Assert.True(content.Find(s).gameObject.activeSelf);
            Assert.False(content.Find(a).gameObject.activeSelf);
            Click("BiologyHome2018", "StateFilterOpenButton");
            Click("BiologyHome2018", "AllButton");
            fx.Game.Wait(10); // hidden by the filter and shown again, a recovering creature still comes to rest
            Assert.Equal(MyBiologyHomeBioState.Rest, MyData.sqliteDIC.dic_myBiologyHome[w].BiologyState);

            Click(content.Find(b + "/" + b).gameObject);
            // Destroying B removes it from the cache and lowers the counter by one.
            Click("HomeBiologyInfor2018", "DestroyButton");
            Assert.False(MyData.sqliteDIC.dic_myBiologyHome.ContainsKey(b));
            Assert.Equal((count - 1) + "/" + MyData.dicMySingleData["bioHomeLimt"], Under("BiologyHome2018", "BiologyNumberText").GetComponent<Text>().text);

            Click("BiologyHome2018", "CloseButton");
            fx.Game.Wait(0.5f);
            Assert.Null(Host.Game.Find("BiologyHome2018"));
            // B is already gone through the destroy button, so only the other four are deleted
            // here.
            foreach (string id in new[] { a, s, r, w }) Db.DeleteOneMyBiologyHomeBiology(id);
        }

        [Fact]
        public void TheSkillPanelListsEachStylesSkillsAndShowsTheOneChosen()
        {
            fx.Game.Run("click BiologyHomeButton");
            fx.Game.Wait(1);
            Click("BiologyHome2018", "SkillButton");
            fx.Game.Wait(1);
            // Each of the four styles has its own skill button on the skill panel.
            foreach (string style in new[] { "animal", "plant", "toy", "machine" })
                Assert.NotNull(Host.Game.Find(style + "/SkillButton"));
            Assert.Equal("", fx.Game.Run("click toy/SkillButton"));
            // Choosing the toy style's third skill puts "Skill 3" into the right-hand detail
            // panel.
            Assert.Equal("", fx.Game.Run("click toy/OtherButtonCont/3"));
            Assert.Contains("\"Skill 3\"", fx.Game.Run("show RightImfor_2"));
            Assert.Equal("", fx.Game.Run("click BiologySkillInfor/CloseButton"));
            Click("BiologyHome2018", "CloseButton");
            fx.Game.Wait(0.5f);
        }

        [Fact]
        public void AWorkShiftEndedWithDiamondsPaysItsRewardsAndSendsTheCreatureToRest()
        {
            string worker = AddCreature("Worker", "1101,1201,1301,1501,1601");
            AtGrade(10, () =>
            {
                TopUp();
                // Opens the work map, picks slot 1 and its first job, chooses the worker,
                // confirms, sends it, reopens slot 1 and finishes the shift at once with diamonds.
                ClickEach("WorkButton", "BiologyWorkMapContent/1", "WorkBiologyItemContent/Child0/Child0",
                    worker + "/Child0", "ChooseBiology/OkButton", "BiologySendButton", "BiologyWorkMapContent/1", "CompletedImmediatelyButton");
                fx.Game.Wait(2);
                int gold = MyData.player.Gold, exp = MyData.player.Experience;
                ClickEach("BiologyWorkMapContent/1", "HarvestButton", "WorkFinishHarvest/RewardShow/OkButton");
                // Either more gold or more experience counts as the shift's reward.
                Assert.True(MyData.player.Gold > gold || MyData.player.Experience > exp);
                // After the harvest the worker goes to recovery, not to rest.
                Assert.Equal(MyBiologyHomeBioState.Restore, MyData.sqliteDIC.dic_myBiologyHome[worker].BiologyState);
                Assert.Equal("", fx.Game.Run("click BiologyWorkMap/CloseButton"));
            });
            Db.DeleteOneMyBiologyHomeBiology(worker);
        }

        [Fact]
        public void ExpandingTheHomeSpendsDiamondsUntilTheyRunOut()
        {
            fx.Game.Run("click BiologyHomeButton");
            fx.Game.Wait(1);
            // At most 20 rounds; the loop ends early once the not-enough-diamonds hint shows.
            for (int i = 0; i < 20 && WaitOpenHint.LastText != "钻石不足"; i++)
            {
                int limit = MyData.dicMySingleData["bioHomeLimt"], diamonds = MyData.player.Diamond;
                Click("BiologyHome2018", "AddNumLimitButton");
                // The price is read from the text on the diamond button's first grandchild before
                // paying.
                int price = int.Parse(Under("BiologyHome2018", "DiamondAddButton").transform.GetChild(0).GetChild(0).GetComponent<Text>().text);
                Click("BiologyHome2018", "DiamondAddButton");
                // With 100 diamonds and a price of 30, the limit grows by 10 and 70 diamonds
                // remain; with a price above the balance, nothing changes and the hint shows
                // instead.
                bool paid = diamonds >= price;
                Assert.Equal(paid ? limit + 10 : limit, MyData.dicMySingleData["bioHomeLimt"]);
                Assert.Equal(paid ? diamonds - price : diamonds, MyData.player.Diamond);
                Assert.Equal(paid ? "扩充成功" : "钻石不足", WaitOpenHint.LastText);
            }
            // Proves the loop stopped because diamonds ran out, not because it reached 20 rounds.
            Assert.Equal("钻石不足", WaitOpenHint.LastText);
            Click("BiologyHome2018", "CloseButton");
            fx.Game.Wait(0.5f);
        }

        [Fact]
        public void DesignNameChecksRefuseEmptyAndSymbols()
        {
            AtGrade(6, () =>
            {
                int designs = Db.GetCountManual();
                MainInterfaceNew.Instance.GoDIY();
                fx.Game.Wait(0.5f);
                InputField name = Under("DIYPrefab2018", "BioNameInputField").GetComponent<InputField>();
                Click("DIYPrefab2018", "ChooseNameBtn"); // a name drawn from the names table, shown as it stands there
                Assert.Contains(name.text, MyDictionary.dicRandomName.Values.Select(n => n[MyData.LanguageID]));
                // A blank name and a name with a symbol each give their own hint on save.
                foreach (var (text, hint) in new[] { (" ", "名字不能为空"), ("a!b", "名字包含特殊符号") })
                {
                    name.text = text;
                    Click("DIYPrefab2018", "SaveButton");
                    Assert.Equal(hint, WaitOpenHint.LastText);
                }
                // Neither refused name saved a design.
                Assert.Equal(designs, Db.GetCountManual());
                // This close button shuts the whole DIY panel.
                Click("DIYPrefab2018", "CloseChoSke_Big");
                fx.Game.Wait(0.5f);
                Assert.Null(Host.Game.Find("DIYPrefab2018"));
            });
        }

        [Fact]
        public void ADesignWithTheTutorialsAnimal4FaceOpensItsSuccessPanelWithItsHeartEyes()
        {
            int[] parts = { 1054101, 1004201, 1054301, 1054501, 1054601 }; // the tutorial's drawings, the ten-draw's face
            foreach (int id in parts) Db.AddOneMyDrawing(id, MyTools.GetCurrentTimeStamp(), 1);
            AtGrade(6, () =>
            {
                MainInterfaceNew.Instance.GoDIY();
                fx.Game.Wait(0.5f);
                // Chooses the four-footed body before placing parts.
                Click("DIYPrefab2018", "FourFootButton");
                foreach (int id in parts)
                {
                    // The slot's button is named after the third dot-separated piece of the
                    // drawing's picture, so "animal.1.head" gives "head".
                    Click("DIYBonLocationsContent", MyDictionary.dicDraw[id].DrawingPic.Split('.')[2]);
                    // Picks the drawing item in the list whose ID matches, then presses its
                    // button.
                    Click(Host.Game.Find("DrawingContent").GetComponentsInChildren<DIYDrawingItemCont>().First(c => c.MyDrawing.DrawingID == id).DIYDrawingItem2018UI.DrawingItemButton.gameObject);
                }
                Under("DIYPrefab2018", "BioNameInputField").GetComponent<InputField>().text = "FaceFour";
                Click("DIYPrefab2018", "SaveButton");
                fx.Game.Wait(1);
                // Searches inactive meshes too, since the heart-eyes face need not be shown at
                // once.
                Assert.Contains(Host.Game.Find("DIYSuccessPrefabNew2019").GetComponentsInChildren<Anima2D.SpriteMeshInstance>(true), m => m.spriteMesh?.name == "animal.4.face_Lovely");
                Click("DIYSuccessPrefabNew2019", "Quit");
                fx.Game.Wait(0.5f);
                Assert.Null(Host.Game.Find("DIYPrefab2018"));
            });
        }

        [Fact]
        public void ManualDeletesADesignAndExpands()
        {
            // The cat's drawings are collected before a design made of its parts is stored.
            CollectCat();
            Db.AddDrawingManual("ManualA", 1, Cat, MyTools.GetCurrentTimeStamp());
            AtGrade(6, () =>
            {
                OpenManual();
                int count = Db.GetCountManual(), limit = MyData.dicMySingleData["manual"];
                Assert.Equal(count + "/" + limit, Under("BiologyManual2018", "BiologyNumber").GetComponent<Text>().text);
                // Finds the design's list item by its name, not by its place in the list.
                GameObject item = Host.Game.Find("BiologyManual2018").GetComponentsInChildren<BiologyManualItemCont>().First(c => c.MyManual.ManualName == "ManualA").gameObject;
                Click(item.transform.Find("Buttons/DestroyButton").gameObject);
                // After the destroy button, the design no longer exists in the database.
                Assert.Null(Db.GetOneDrawingNumInManual("ManualA"));
                Assert.Equal((count - 1) + "/" + limit, Under("BiologyManual2018", "BiologyNumber").GetComponent<Text>().text);

                TopUp();
                int diamonds = MyData.player.Diamond;
                Click("BiologyManual2018", "AddNumLimitButton");
                Click("BiologyManual2018", "DiamondAddButton");
                // A paid expansion raises the manual limit.
                Assert.True(MyData.dicMySingleData["manual"] > limit);
                Assert.Equal(diamonds - 50, MyData.player.Diamond); // the first expansion from the opening size (MyValue_63) costs MyValue_65
                Click("BiologyManual2018", "CloseButton");
                fx.Game.Wait(0.5f);
                Assert.Null(Host.Game.Find("BiologyManual2018"));
            });
        }

        [Fact]
        public void ProductionLineMakesACatIntoTheHome()
        {
            CollectCat();
            // Adds 12 each of materials 1 and 2, the amount the slow make below takes from each.
            foreach (int m in new[] { 1, 2 }) Db.UpdateMyMaterialNum(m, MyData.dicMyMaterialsDB[m] + 12);
            TopUp();
            AtGrade(6, () =>
            {
                OpenManual();
                Click("BiologyManual2018", "GoMakeButton");
                fx.Game.Wait(0.5f);
                Assert.NotNull(ProductionBiologyMgr2018.Instance);
                // the tutorial's steps 38 and 88 leave IsShowOtherWindow set: once it has ended the close button closes the panel
                ProductionBiologyMgr2018.Instance.IsShowOtherWindow = true;
                Click("ProductionBiology2018/ProductionBiology", "CloseButton");
                // The production panel is gone after the close button.
                Assert.Null(Host.Game.Find("ProductionBiology2018"));
                OpenManual();
                Click("BiologyManual2018", "GoMakeButton");
                fx.Game.Wait(0.5f);
                GameObject line = ProductionBiologyMgr2018.Instance.productionBiologyUI.ProductionContent.GetChild(0).gameObject;
                // Opens the first line if it still shows as not open.
                if (line.transform.Find("NotOpen").gameObject.activeSelf) Click(line.transform.Find("NotOpen/OpenButton").gameObject);
                Assert.True(line.transform.Find("Open").gameObject.activeSelf);

                int m1 = MyData.dicMyMaterialsDB[1], m2 = MyData.dicMyMaterialsDB[2], homeCount = Db.GetAllMyBiologyHomeBio().Count;
                Click("ProductionBiology2018", "OriginalStyleBiologyButton");
                Click(Under("OriginalBiologyContent", "Kitty").transform.GetChild(0).gameObject);
                // the card shows the cat's six attributes and work bonuses; BuyButton makes it at once for diamonds
                ProductionBiologyUI card = ProductionBiologyMgr2018.Instance.productionBiologyUI;
                int[] six = MyTools.GetOneBioSixAttributeNew("1101,1201,1301,1401,1501,1601");
                // The card's six numbers match the attributes computed for the full cat parts.
                Assert.Equal(six.Select(v => v.ToString()), card.BioAttriValue.Select(t => t.text));
                // The working-time bonus is shown as a percentage, the first production bonus
                // times 100 with a leading plus.
                Assert.Equal("+" + MyTools.GetProductionAttributeNew(six)[0] * 100 + "%", card.WorkingTimePlus.text);
                // With no diamonds, buying must fail with the not-enough hint.
                MyData.player.Diamond = 0;
                Click("ProductionBiology2018", "BuyButton");
                Assert.Equal("钻石不足", WaitOpenHint.LastText);
                TopUp();
                Click("ProductionBiology2018", "BuyButton");
                // Single also proves the buy filled exactly one slot, which is already finished.
                MyProBioLocation bought = Db.GetMyProBioLo_All().Single(lo => lo.IsMaking == 1);
                Assert.Equal(1, bought.IsFinish);
                // TopUp raised diamonds from 0 to 100, so the balance left is 100 less the
                // speed-up price of the slot's time cost.
                Assert.Equal(100 - MyTools.AccelerateDiamond(bought.TimeCost), MyData.player.Diamond);
                Click(Under("OriginalBiologyContent", "Kitty").transform.GetChild(0).gameObject);
                // A second cat is made the slow way, spending materials instead of diamonds.
                Click("ProductionBiology2018", "MakeButton");
                Assert.Equal(m1 - 12, MyData.dicMyMaterialsDB[1]);
                Assert.Equal(m2 - 12, MyData.dicMyMaterialsDB[2]);
                // The new, still unfinished slot, distinct from the one bought at once.
                MyProBioLocation making = Db.GetMyProBioLo_All().First(lo => lo.IsMaking == 1 && lo.IsFinish == 0);

                ProBioLocaCont2018 place = ProductionBiologyMgr2018.Instance.dicProBioLocaCont2018[making.ProLocationID];
                // Speeding the slot up finishes it within a second.
                Click(place.ProBioLocationUI.AccelerateButton.gameObject);
                fx.Game.Wait(1);
                Assert.Equal(1, Db.GetMyProBioLo_One(making.ProLocationID).IsFinish);
                // Harvesting moves the cat into the home with its six parts and frees the slot.
                ProductionBiologyMgr2018.Instance.Harvest(place.ProBioLocationUI.HarvestBox);
                Assert.Equal(homeCount + 1, Db.GetAllMyBiologyHomeBio().Count);
                Assert.Equal("1101,1201,1301,1401,1501,1601", MyData.sqliteDIC.dic_myBiologyHome[making.BiologyId].PartsID);
                Assert.Equal(0, Db.GetMyProBioLo_One(making.ProLocationID).IsMaking);

                // all the cat's parts are animal: it gains the animal skill, shown on collecting; the first starts the skill guide
                Assert.Equal(1, MyData.sqliteDIC.dic_myBiologyHome[making.BiologyId].SkillID);
                Assert.Contains("\"Skill 1\"", fx.Game.Run("show GetSkillPanel"));
                Assert.Equal("", fx.Game.Run("click GetSkillPanel/Show/CloseButton"));
                fx.Game.Wait(1);
                Assert.Equal(2, MyData.dicMySingleData["isGetFirstSkill"]); // the guide closes production and opens the system tasks
                Assert.Equal("", fx.Game.Run("click SystemTask/CloseButton"));
                fx.Game.Wait(0.5f);
                Assert.Null(Host.Game.Find("ProductionBiology2018"));
                Db.DeleteOneMyBiologyHomeBiology(making.BiologyId);
            });
        }
    }
}
