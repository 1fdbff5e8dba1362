/*
 * Exercises egg drawing, drawing star upgrades, quality improvement and the wishing tree through
 * the shared GameFixture's running game. Each test seeds player state through Db or by setting
 * MyData fields. It then drives the UI either with text commands through Run, which insists on an
 * empty reply, or by clicking objects with StandIn.Click, and asserts on MyData and MyDictionary
 * afterwards. The "game" collection makes xUnit share one fixture and run these tests one after
 * another. For that reason each test closes the panels it opened and puts back the gold and grade
 * it overwrote.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using StandIn = UnityEngine.StandIn.Player;

namespace Game.Tests
{
    /// <summary>Eggs, drawings and the wishing tree.</summary>
    [Collection("game")]
    public class EggTests
    {
        readonly GameFixture fx;
        public EggTests(GameFixture fx) { this.fx = fx; }

        /// <summary>
        /// Fetched through GetInstance on every access rather than cached in a field.
        /// </summary>
        static SqliteMethodImplementation Db { get { return SqliteMethodImplementation.GetInstance(); } }
        static int Tickets { get { return MyData.dicMySingleData["ticket_common"]; } }
        /// <summary>
        /// First '|' field of MyValue_47; the tests treat it as the gold price of one first-pool
        /// draw, so with PoolGold 200 a ten-draw with 7 tickets should cost 600.
        /// </summary>
        static int PoolGold { get { return int.Parse(MyDictionary.dicMyValue["MyValue_47"].Split('|')[0]); } }

        /// <summary>
        /// fx.Game.Run returns an empty string when the command succeeded, so any other reply fails
        /// the test before the wait of `wait` seconds.
        /// </summary>
        void Run(string command, float wait = 1)
        {
            Assert.Equal("", fx.Game.Run(command));
            fx.Game.Wait(wait);
        }

        /// <summary>Clicks the first active object called name under the active object root.</summary>
        void ClickIn(string root, string name)
        {
            // GetComponentsInChildren without includeInactive skips inactive objects; First throws
            // if nothing matches, and a missing root throws on the null from Find.
            StandIn.Click(Host.Game.Find(root).GetComponentsInChildren<Transform>().First(t => t.name == name).gameObject);
            fx.Game.Wait(1);
        }

        void OpenFirstPool()
        {
            Run("click BuyEggButton");
            Run("click FirstEggPoolButton");
        }

        /// <summary>
        /// Two DIYCloseBtn clicks are needed before BuyEggPrefab2018 is gone, which the assert
        /// confirms.
        /// </summary>
        void CloseEggs()
        {
            Run("click DIYCloseBtn");
            Run("click DIYCloseBtn");
            Assert.Null(Host.Game.Find("BuyEggPrefab2018"));
        }

        /// <summary>What an egg can bring: drawings, chips, materials, tickets.</summary>
        static int[] Rewards()
        {
            // The order is fixed (drawings, chips via field 2, materials, all ticket_ counts)
            // because callers compare before and after index by index and count how many rose.
            return new[] { MyData.myHaveDrawingWithIageId.Count, MyData.myDrawingChipDB.Values.Sum(c => c[2]),
                MyData.dicMyMaterialsDB.Values.Sum(), MyData.dicMySingleData.Where(p => p.Key.StartsWith("ticket_")).Sum(p => p.Value) };
        }

        /// <summary>Gives the player a creature's drawings at a star level, as a reward does (egg pool, drawing list, creature).</summary>
        static void OwnCreature(int bioID, int star)
        {
            // Parts already owned are skipped so their current star is kept; a new part gets the
            // origin drawing id plus star, e.g. origin 540 at star 4 gives 544.
            foreach (string part in MyDictionary.dicMyOriginalStyleBiologyWithID[bioID].OriginalBiologyPartsID.Split('|'))
            {
                if (MyData.myHaveDrawingWithIageName.ContainsKey(part)) continue;
                int id = MyDictionary.dicStrToOriginDrawID[part] + star;
                Db.InsertDrawingToEggPool(id);
                Db.InsertDate(id);
            }
            Db.AddBioID(bioID);
        }

        static int Drawing(string part) { return MyData.myHaveDrawingWithIageName[part].DrawingID; }

        void OpenCreature(int bioID)
        {
            Run("click FunctionalCollectionButton");
            Run("click DrawingUpgradeButton");
            ClickCreature(bioID);
        }

        void ClickCreature(int bioID)
        {
            // First throws unless an item for this creature is in the scene; the click goes to the
            // item's first child.
            MyUpStartActivityItem item = Object.FindObjectsOfType<MyUpStartActivityItem>().First(i => i.myOriginalStyleBiology.OriginalBiologyID == bioID);
            StandIn.Click(item.transform.GetChild(0).gameObject);
            fx.Game.Wait(1);
        }

        [Fact]
        public void SingleDrawTakesItsCostAndBringsOneRewardOfThePool()
        {
            // the pools open with the base drawings (a star upgrade puts the new star in the old one's place)
            Assert.Subset(MyData.myEggPoolDrawingPicIDDB.ToHashSet(), MyData.baseDrawingID.Select(id => MyDictionary.dicDraw[id].DrawingPic).ToHashSet());
            // The first paid draw below may be the free one, so it is made and dismissed before
            // measuring.
            OpenFirstPool();
            Run("click DiamondAndGoldBuyButton", 3);
            int freeSeconds = int.Parse(MyDictionary.dicMyValue["MyValue_38"].Split('|')[0]);
            // The free draw timestamp of pool 0 must fall inside the free window, which means the
            // next click is charged gold.
            Assert.True(MyTools.GetCurrentTimeStamp() - BuyEggNew.dicEggPoolInfo[0][1] < freeSeconds); // free draw taken or already waiting
            Run("click OpenEgg/NeedMoveShowButton/OkButton");

            int gold = MyData.player.Gold;
            int[] before = Rewards();
            MyAchievementDB buyEgg = AchievementManager.Instance.dicMyAchievementDB[6]; // BuyEgg from the first pool
            int bought = buyEgg.Number;
            Run("click DiamondAndGoldBuyButton", 3);
            int[] after = Rewards();

            Assert.Equal(gold - PoolGold, MyData.player.Gold);
            // Exactly one of the four reward counters may rise for a single draw.
            Assert.Equal(1, Enumerable.Range(0, 4).Count(i => after[i] > before[i]));
            Assert.Equal(bought + 1, AchievementManager.Instance.dicMyAchievementDB[6].Number);
            Run("click OpenEgg/NeedMoveShowButton/OkButton");
            CloseEggs();
        }

        [Fact]
        public void DrawsThatCannotBePaidAreRefused()
        {
            // With no common tickets the ticket buy is refused; gold is then set one draw short of
            // ten, and the refused ten-draw must leave it untouched.
            Db.UpdateAssetsNum("ticket_common", 0);
            int gold = MyData.player.Gold;
            OpenFirstPool();
            Run("click TicketBuyButton");
            Assert.Equal("抽蛋券不足", WaitOpenHint.LastText);

            MyData.player.Gold = PoolGold * 10 - 1;
            Run("click tenNum");
            Assert.Equal("金币不足", WaitOpenHint.LastText);
            Assert.Equal(PoolGold * 10 - 1, MyData.player.Gold);
            Assert.Equal(0, Tickets);
            MyData.player.Gold = gold;
            CloseEggs();
        }

        [Fact]
        public void TenDrawUsesTicketsFirstAndPaysTheRest()
        {
            // Seven tickets cover seven of the ten draws, so gold should fall by three pool
            // prices.
            Db.UpdateAssetsNum("ticket_common", 7);
            OpenFirstPool();
            int gold = MyData.player.Gold;
            Run("click tenNum", 3);

            Assert.Equal(gold - (10 - 7) * PoolGold, MyData.player.Gold);
            Assert.True(OpenTenActivity.instance.gameObject.activeSelf);
            // The ten results need the ten egg slots of the OpenTenEgg prefab (Content/ItemContent), which is art.
            CloseEggs();
        }

        [Fact]
        public void StarUpgradeSpendsGoldAndChipsAndRaisesTheDrawing()
        {
            OwnCreature(54, 0); // a starter creature, whose drawings the tutorial gives
            int head = Drawing("animal.54.head"), face = Drawing("animal.54.face");
            MyDrawing draw = MyDictionary.dicDraw[head];
            // Chip cost of the four star steps from head to head+3; the loop adds them one chip at
            // a time to fields 0 and 2, as egg rewards do.
            int fiveStars = Enumerable.Range(0, 4).Sum(s => MyDictionary.dicDraw[head + s].DrawingUpStartNumCoast);
            for (int i = 0; i < fiveStars; i++) // the chips five stars take, got one at a time as an egg gives them
                Db.UpdateDrawingChip(head, MyData.myDrawingChipDB[head][0] + 1, MyData.myDrawingChipDB[head][2] + 1, 0);
            // Field 0 of face goes to 0 so that choosing face shows the shortage hint and offers
            // no upgrade button.
            Db.UpdateDrawingChip(face, 0, MyData.myDrawingChipDB[face][2], 0);
            OpenCreature(54);
            Assert.Null(Host.Game.Find("DrawingInformation/UpgradeStarButton")); // no part chosen yet

            ClickIn("DrawingUpBioInformation2018", face.ToString());
            Assert.Equal("碎片不足！", Host.Game.Find("DrawingInformation/HintText").GetComponent<Text>().text);
            Assert.Null(Host.Game.Find("DrawingInformation/UpgradeStarButton"));

            int gold = MyData.player.Gold;
            ClickIn("DrawingUpBioInformation2018", head.ToString());
            Run("click DrawingInformation/UpgradeStarButton");

            Assert.Equal(gold - draw.DrawingUpStartGoldCoast, MyData.player.Gold);
            Assert.Equal(head + 1, Drawing("animal.54.head"));
            Assert.Equal(MyTools.DrawingStarLevel(head) + 1, MyTools.DrawingStarLevel(head + 1));
            // After one step the remaining chips, total minus the first step's cost, sit on the
            // new id head+1.
            Assert.Equal(fiveStars - draw.DrawingUpStartNumCoast, MyData.myDrawingChipDB[head + 1][0]);
            Run("click CloseButton_1");
            Run("click DrawingUpgrade/CloseButton");
        }

        [Fact]
        public void QualityImprovementSpendsMaterialsAndRaisesEveryPart()
        {
            OwnCreature(3, 4);
            // Distinct keeps a part listed twice from being counted twice in need.
            string[] parts = MyDictionary.dicMyOriginalStyleBiologyWithID[3].OriginalBiologyPartsID.Split('|').Distinct().ToArray();
            int[] ids = parts.Select(Drawing).ToArray();
            var need = new Dictionary<int, int>();
            foreach (int id in ids)
                foreach (string cost in MyDictionary.dicDraw[id].DrawingUpStartAssetCoast.Split('|'))
                {
                    int material = int.Parse(cost.Split('*')[0]);
                    // Each cost entry is "material*count"; "12*3|15*2" adds 3 to need[12] and 2 to
                    // need[15], summed over all parts.
                    need[material] = (need.ContainsKey(material) ? need[material] : 0) + int.Parse(cost.Split('*')[1]);
                }
            foreach (int id in ids) Db.UpdateDrawingChip(id, 3, MyData.myDrawingChipDB[id][2] + 3, 0); // chips got past five stars
            int first = need.Keys.First();
            // One material short by one makes the improve button non-interactable, and clicking it
            // anyway must leave every drawing id unchanged.
            Db.UpdateMyMaterialNum(first, need[first] - 1);

            OpenCreature(3);
            Run("click BioInformation/ImproveQualityButton");
            Button improve = Host.Game.Find("DrawingUpQuality/ImproveQualityButton").GetComponent<Button>();
            Assert.False(improve.interactable); // too few materials: the button is greyed out
            Run("click DrawingUpQuality/ImproveQualityButton");
            Assert.Equal(ids, parts.Select(Drawing).ToArray());
            Run("click DrawingUpQuality/CloseButton");

            // Each material is set to its need plus 2, so exactly 2 must be left after the
            // improvement.
            foreach (var n in need) Db.UpdateMyMaterialNum(n.Key, n.Value + 2);
            ClickCreature(3);
            Run("click BioInformation/ImproveQualityButton");
            Run("click DrawingUpQuality/ImproveQualityButton");

            Assert.All(need, n => Assert.Equal(2, MyData.dicMyMaterialsDB[n.Key]));
            Assert.Equal(ids.Select(id => id + 1), parts.Select(Drawing));
            Assert.All(parts, p => Assert.Equal(MyTools.DrawingRare(ids[0]) + 1, MyTools.DrawingRare(Drawing(p))));
            // Field 0 of each new drawing id must read 0 even though the old ids had 3.
            Assert.All(parts, p => Assert.Equal(0, MyData.myDrawingChipDB[Drawing(p)][0])); // the risen drawings start with no chips
            Run("click DrawingUpgrade/CloseButton");
        }

        [Fact]
        public void ATicketFromTheSecondPoolIsAFewTickets()
        {
            int grade = MyData.player.Grade, gold = MyData.player.Gold, tickets = MyData.dicMySingleData["ticket_good"];
            // Gold is reset to 1000 before every draw, and up to 30 draws are made until
            // ticket_good changes; a run that never wins leaves a difference of 0 and fails the
            // range check.
            MyData.player.Grade = System.Math.Max(grade, 3); // the pool opens at grade 3
            Run("click BuyEggButton");
            Run("click SecondEggPoolButton");
            for (int i = 0; i < 30 && MyData.dicMySingleData["ticket_good"] == tickets; i++)
            {
                MyData.player.Gold = 1000; // enough for a draw of the second pool
                Run("click DiamondAndGoldBuyButton", 3);
                Run("click OpenEgg/NeedMoveShowButton/OkButton");
            }
            Assert.InRange(MyData.dicMySingleData["ticket_good"] - tickets, 1, 3);
            MyData.player.Grade = grade;
            MyData.player.Gold = gold;
            CloseEggs();
        }

        WishingWellItem2018[] OpenTree()
        {
            GameObject seven = Host.Game.Find("SevendayRewardPanel");
            if (seven != null) ClickIn("SevendayRewardPanel", "CloseButton");
            Transform tree = GameObject.Find("SceneBuild/NPC_68_Obj").transform;
            // The tree's first child becomes active once the camera has panned to it; at most ten
            // drags are made.
            for (int i = 0; i < 10 && !tree.GetChild(0).gameObject.activeSelf; i++) fx.Game.Drag(-600, -100); // pan the camera to the tree
            Run("tap jushu");
            return Object.FindObjectsOfType<WishingWellItem2018>();
        }

        [Fact]
        public void WishAtTheTreeTakesTheWellsCostAndGrantsOneReward()
        {
            WishingWellItem2018[] wells = OpenTree();
            WishingWellItem2018 open = wells.First(w => w.MyWishingWell.CostType == "gold" && w.MyWishingWell.OpenLevel <= MyData.player.Grade);
            int gold = MyData.player.Gold, diamond = MyData.player.Diamond;
            int[] before = Rewards();
            StandIn.Click(open.WishButton.gameObject);
            fx.Game.Wait(2);
            int[] after = Rewards();
            // Gold won is what remains above the expected balance after paying the well's cost.
            int goldWon = MyData.player.Gold - (gold - open.MyWishingWell.CostNumber);
            // Gold and diamond wins count as reward kinds alongside the four counters, and exactly
            // one kind may rise.
            Assert.Equal(1, Enumerable.Range(0, 4).Count(i => after[i] > before[i]) + (goldWon > 0 ? 1 : 0) + (MyData.player.Diamond > diamond ? 1 : 0));

            WishingWellItem2018 locked = wells.FirstOrDefault(w => w.MyWishingWell.OpenLevel > MyData.player.Grade);
            if (locked != null)
            {
                StandIn.Click(locked.WishButton.gameObject);
                // A well above the player's grade refuses the wish with a hint built from its
                // OpenLevel.
                Assert.Equal(locked.MyWishingWell.OpenLevel + "级开启", WaitOpenHint.LastText);
            }
            Run("click CloseButton_Big");
        }

        [Fact]
        public void ABrushWishGrantsAMaterialOfTheBrushList()
        {
            WishingWellItem2018 open = OpenTree().First(w => w.MyWishingWell.CostType == "gold" && w.MyWishingWell.OpenLevel <= MyData.player.Grade);
            string[] types = open.MyWishingWell.RewardType;
            // Every reward slot is set to material_4, so any roll grants it; the original array is
            // put back after the wait.
            open.MyWishingWell.RewardType = types.Select(t => "material_4").ToArray(); // every roll lands on the brush reward
            var before = new Dictionary<int, int>(MyData.dicMyMaterialsDB);
            StandIn.Click(open.WishButton.gameObject);
            fx.Game.Wait(2);
            open.MyWishingWell.RewardType = types;
            // Single throws unless exactly one material count changed, and that material must be
            // one listed in Key_42.
            int got = before.Keys.Single(id => MyData.dicMyMaterialsDB[id] != before[id]);
            Assert.Contains(got.ToString(), MyDictionary.dicMyValue[MyValue.Key_42].Split('|'));
            Run("click CloseButton_Big");
        }
    }
}
