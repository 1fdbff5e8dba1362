/*
 * Drives a shopping NPC through stages held in pathState. Stage 1 walks listAppearPath to the shop
 * entrance. Stage 3 visits a random set of sale shelves along MyAStar grid paths. Stage 2 walks a
 * grid path to the exit, then listDestroyPath until the NPC is removed. FixedUpdate either steps
 * MoveController or, during an event pause, runs EventUpdate. At each shelf Choose pauses the NPC
 * and StartShelf decides a purchase from the creature's attribute values. A purchase is written to
 * the database, gives the creature a ShopBiologyWalk to follow the NPC out, and switches straight
 * to stage 2.
 */
using UnityEngine;
using System.Collections.Generic;
using Spine;
using System;
using System.Collections;

public class MySceneNpcBuyBiology : MySceneNpcControllerBase {

    /// <summary>
    /// Grid cell keys in "x_z" form, popped one per arrival by the stage 3 and stage 2 walks.
    /// </summary>
    private Stack<string> npcMovePath;
    /// <summary>
    /// currentShopPoint indexes the shelf being walked to in buyBiologyPointDB; targetShopPoint
    /// runs one ahead during a leg, and equal values mean the next leg must be planned.
    /// </summary>
    private int currentShopPoint, targetShopPoint;
    private int current;
    private bool isSuccess;
    private int wantToPoint;
    /// <summary>
    /// Cell where the current shelf leg ends; it becomes enterShopGridPoint, the start of the next
    /// leg.
    /// </summary>
    private string onceEndPoint;
    /// <summary>
    /// Length of the standing pause in seconds, set by Choose and StartShelf and measured by
    /// EventUpdate.
    /// </summary>
    private float waitTime = 1f;
    private float timer;
    /// <summary>
    /// MyData.dicMap key of the grid node the NPC is walking toward.
    /// </summary>
    private int currentTargetPointID;
    /// <summary>
    /// Set together with shopBio when a creature is bought, so Talk and TalkHide also drive that
    /// creature.
    /// </summary>
    private bool buySucc;
    ShopBiologyWalk shopBio;
    /// <summary>
    /// Shelves chosen for this visit, filled by RandomBuyBiologyPoint when stage 1 ends.
    /// </summary>
    List<MySellBioDB> buyBiologyPointDB = new List<MySellBioDB>();

    private void Awake() {
        // Starts in stage 1 at the first appearance point.
        pathState = 1;
        targetListPoint = 0;
        Init();
    }
    void Start() {
        if (IsStartGame) {
            StartGameInit(false);
        }
    }
    void OnEnable() {
        // Re-enabling removes the NPC in these cases: during stage 3, during the exit grid walk,
        // or past the second-to-last appearance point. In stage 2 with isDestroyEnd set nothing
        // here changes; otherwise walking resumes.
        if (pathState == 3) {
            _Destroy(false);
            return;
        } else if (pathState == 2) {
            if (!isPrepareEnd && !isDestroyEnd) {
                _Destroy(false);
            }
            if (isPrepareEnd && !isDestroyEnd) {
                _Destroy(false);
            }
        } else if (pathState == 1 && targetListPoint >= listAppearPath.Count - 1) {
            _Destroy(false);
            return;
        } else {
            animationName = GetAnimationName(npcID, "walk");
            isMove = true;
        }
    }
    protected override void FixedUpdate() {
        base.FixedUpdate();
        SpineShowOrHideControl();

        // Applies the animation chosen by OnEnable, EventStart or EventEnd only when it differs
        // from the playing one.
        if (mySkeletonAnimation.AnimationName != animationName) {
            mySkeletonAnimation.AnimationName = animationName;
        }
        // Movement and the pause exclude each other: EventStart clears isMove and EventEnd
        // restores it.
        if (isMove) {
            MoveController();
        } else if (isEvent) {
            EventUpdate();
        }
    }

    private void MoveController() {
        if (pathState == 1) {
            npcTopHint.Talk_talkBoxCollider.enabled = true;
            float distance = Vector3.Distance(transform.position, listAppearPath[targetListPoint]);
            if (distance < 0.1f) {
                // One point before the entrance the shop is checked. A closed shop, or a null
                // result from MyAStar.AStarCount between the entrance and exit grid IDs, sends the
                // NPC away through DirectLeave. Stages 3 and 2 build their own paths before
                // reading npcMovePath.
                if (targetListPoint == listAppearPath.Count - 2) {
                    //新增商店倒闭
                    if (MyData.shopIsclosed) {
                        DirectLeave();
                        return;
                    }
                    //先获得入口处坐标的三维世界id再计算
                    int startX = 0;
                    int startZ = enterShopGridID;
                    int endX = 0;
                    int endZ = exitShopGridID;
                    npcMovePath = MyAStar.AStarCount(startX, startZ, endX, endZ);
                    if (npcMovePath == null) {
                        DirectLeave();
                        return;
                    }
                }
                // At the entrance the NPC takes one last step, enters stage 3 and picks its
                // shelves. It also resets the list indices, which stage 2 later reuses for
                // listDestroyPath.
                if (targetListPoint == listAppearPath.Count - 1) {
                    pathState = 3;
                    Vector2 dir = (listAppearPath[targetListPoint] - transform.position) / distance * speedCoefficient;
                    Vector3 move = new Vector3(transform.position.x + dir.x, transform.position.y + dir.y, (transform.position.y + dir.y) / 10);
                    transform.position = move;

                    RandomBuyBiologyPoint();
                    targetListPoint = currentListPoint = 0;
                    return;
                } else {
                    currentListPoint = targetListPoint;
                    targetListPoint++;
                    // Facing rule used on every path: x scale -1 when the next point lies to the
                    // right, 1 otherwise.
                    if (listAppearPath[targetListPoint].x > listAppearPath[currentListPoint].x) {
                        npcSpineTrans.localScale = new Vector3(-1, 1, 1);
                    } else {
                        npcSpineTrans.localScale = new Vector3(1, 1, 1);
                    }
                    // Recomputed so the step below heads for the new point.
                    distance = Vector3.Distance(transform.position, listAppearPath[targetListPoint]);
                }
            }

            // Dividing by distance gives a unit direction, so each FixedUpdate moves
            // speedCoefficient units. A target 3 right and 4 up (distance 5) with speedCoefficient
            // 0.05 moves by (0.03, 0.04). z is set to y/10 so depth follows screen height.
            Vector2 dir1 = (listAppearPath[targetListPoint] - transform.position) / distance * speedCoefficient;
            Vector3 move1 = new Vector3(transform.position.x + dir1.x, transform.position.y + dir1.y, (transform.position.y + dir1.y) / 10);
            transform.position = move1;
        } else if (pathState == 3) {
            if (!GameSwitch.instance.isOpenNpcBoxCollider_Shop) {
                npcTopHint.Talk_talkBoxCollider.enabled = false;
            }

            // Nothing on sale sends the NPC straight to stage 2.
            if (buyBiologyPointDB == null || buyBiologyPointDB.Count == 0) {
                pathState = 2;
                return;
            }
            // Walking a planned leg: each arrival at the target node pops the next cell, and an
            // empty stack means the shelf is reached.
            if (currentShopPoint != targetShopPoint && currentShopPoint < buyBiologyPointDB.Count) {
                // A leg without a path is marked finished, so the next frame plans the following
                // shelf.
                if (npcMovePath == null) {
                    currentShopPoint = targetShopPoint;
                    return;
                }
                Vector3 t = new Vector3(MyData.dicMap[currentTargetPointID].X, MyData.dicMap[currentTargetPointID].Y, MyData.dicMap[currentTargetPointID].Z);
                float distance = Vector3.Distance(transform.position, t);
                if (distance < 0.1f) {
                    if (npcMovePath.Count == 0) {
                        // Choose pauses the NPC; making the two indices equal tells the next frame
                        // to plan the next leg.
                        Choose(buyBiologyPointDB[currentShopPoint], enterShopGridPoint);
                        currentShopPoint = targetShopPoint;
                        return;
                    } else {
                        currentStackPoint = targetStackPoint;
                        targetStackPoint = npcMovePath.Pop();
                        int currentPointID = GetPointID(currentStackPoint);
                        int targetPointID = GetPointID(targetStackPoint);
                        currentTargetPointID = targetPointID;
                        if (MyData.dicMap[targetPointID].X > MyData.dicMap[currentPointID].X) {
                            npcSpineTrans.localScale = new Vector3(-1, 1, 1);
                        } else {
                            npcSpineTrans.localScale = new Vector3(1, 1, 1);
                        }
                        t = new Vector3(MyData.dicMap[currentTargetPointID].X, MyData.dicMap[currentTargetPointID].Y, MyData.dicMap[currentTargetPointID].Z);
                        distance = Vector3.Distance(transform.position, t);
                    }
                }
                Vector2 dir = (t - transform.position) / distance * speedCoefficient;
                Vector3 move = new Vector3(transform.position.x + dir.x, transform.position.y + dir.y, (transform.position.y + dir.y) / 10);
                transform.position = move;
            } else if (currentShopPoint == targetShopPoint && targetShopPoint < buyBiologyPointDB.Count) {
                // Planning a leg that starts from enterShopGridPoint, parsed as "x_z".
                int startX = Convert.ToInt32(enterShopGridPoint.Split('_')[0]);
                int startZ = Convert.ToInt32(enterShopGridPoint.Split('_')[1]);
                targetStackPoint = enterShopGridPoint;
                // sellBio_point is 1-based and laid out in rows of MyData.shopItemColumn: point 7
                // with 3 columns gives row 2, column 0. NpcBuyGoodsStandPoint may rewrite both
                // through ref.
                int buyBio_posX = (buyBiologyPointDB[targetShopPoint].sellBio_point - 1) / MyData.shopItemColumn;
                int buyBio_posZ = (buyBiologyPointDB[targetShopPoint].sellBio_point - 1) % MyData.shopItemColumn;
                npcMovePath = NpcBuyGoodsStandPoint(startX, startZ, ref buyBio_posX, ref buyBio_posZ);
                if (npcMovePath == null) {
                    // Without a path the leg ends where it started.
                    onceEndPoint = startX + "_" + startZ;
                } else {
                    onceEndPoint = buyBio_posX + "_" + buyBio_posZ;
                }
                // Targeting the start node makes the first arrival check pass at once, so popping
                // begins on the next frame.
                currentTargetPointID = GetPointID(enterShopGridPoint);
                enterShopGridPoint = onceEndPoint;
                // Running one ahead of currentShopPoint switches to the walking branch above.
                targetShopPoint++;
            } else {
                // All chosen shelves visited.
                pathState = 2;
                return;
            }
        } else if (pathState == 2) {
            // Stage 2 has three phases: plan a grid path from the current cell to the exit, walk
            // it, then walk listDestroyPath.
            if (!isPrepareEnd && !isDestroyEnd) {
                int startX = Convert.ToInt32(enterShopGridPoint.Split('_')[0]);
                int startZ = Convert.ToInt32(enterShopGridPoint.Split('_')[1]);
                targetStackPoint = enterShopGridPoint;
                currentTargetPointID = GetPointID(enterShopGridPoint);
                int endX = Convert.ToInt32(exitShopGridPoint.Split('_')[0]);
                int endZ = Convert.ToInt32(exitShopGridPoint.Split('_')[1]);
                npcMovePath = MyAStar.AStarCount(startX, startZ, endX, endZ);
                isPrepareEnd = true;
            } else if (isPrepareEnd && !isDestroyEnd) {
                // Without a path to the exit the NPC is removed at once.
                if (npcMovePath == null) {
                    _Destroy(false);
                    return;
                }
                Vector3 t = new Vector3(MyData.dicMap[currentTargetPointID].X, MyData.dicMap[currentTargetPointID].Y, MyData.dicMap[currentTargetPointID].Z);
                float distance = Vector3.Distance(transform.position, t);
                if (distance < 0.1f) {
                    if (npcMovePath.Count == 0) {
                        // Exit cell reached: isDestroyEnd starts the listDestroyPath walk from its
                        // first point.
                        isDestroyEnd = true;
                        targetListPoint = 0;
                        return;
                    } else {
                        currentStackPoint = targetStackPoint;
                        targetStackPoint = npcMovePath.Pop();
                        int currentPointID = GetPointID(currentStackPoint);
                        int targetPointID = GetPointID(targetStackPoint);
                        currentTargetPointID = targetPointID;
                        if (MyData.dicMap[targetPointID].X > MyData.dicMap[currentPointID].X) {
                            npcSpineTrans.localScale = new Vector3(-1, 1, 1);
                        } else {
                            npcSpineTrans.localScale = new Vector3(1, 1, 1);
                        }
                        t = new Vector3(MyData.dicMap[currentTargetPointID].X, MyData.dicMap[currentTargetPointID].Y, MyData.dicMap[currentTargetPointID].Z);
                        distance = Vector3.Distance(transform.position, t);
                    }
                }
                Vector2 dir = (t - transform.position) / distance * speedCoefficient;
                Vector3 move = new Vector3(transform.position.x + dir.x, transform.position.y + dir.y, (transform.position.y + dir.y) / 10);
                transform.position = move;
            } else {
                npcTopHint.Talk_talkBoxCollider.enabled = true;
                float distance = Vector3.Distance(transform.position, listDestroyPath[targetListPoint]);
                if (distance < 0.1f) {
                    // Reaching the last point of listDestroyPath removes the NPC.
                    if (targetListPoint == listDestroyPath.Count - 1) {
                        _Destroy(false);
                        return;
                    } else {
                        currentListPoint = targetListPoint;
                        targetListPoint++;
                        if (listDestroyPath[targetListPoint].x > listDestroyPath[currentListPoint].x) {
                            npcSpineTrans.localScale = new Vector3(-1, 1, 1);
                        } else {
                            npcSpineTrans.localScale = new Vector3(1, 1, 1);
                        }
                        distance = Vector3.Distance(transform.position, listDestroyPath[targetListPoint]);
                    }
                }
                Vector2 dir = (listDestroyPath[targetListPoint] - transform.position) / distance * speedCoefficient;
                Vector3 move = new Vector3(transform.position.x + dir.x, transform.position.y + dir.y, (transform.position.y + dir.y) / 10);
                transform.position = move;
            }
        }
    }
    private void Choose(MySellBioDB mySellBioDB, string npcPoint) {
        // Turns toward the shelf's world x, taken from the dicMap entry MyTools.JisuanWorld gives
        // for the shelf point. Then it pauses and sets the pause length: 2 seconds when buying is
        // allowed, else 0.5 seconds. StartShelf decides after 1 second, except for npcID 100030.
        if (transform.position.x < MyData.dicMap[MyTools.JisuanWorld(mySellBioDB.sellBio_point)].X) {
            npcSpineTrans.localScale = new Vector3(-1, 1, 1);
        } else {
            npcSpineTrans.localScale = new Vector3(1, 1, 1);
        }

        EventStart();
        if (MyData.isCanBuyBio) {
            waitTime = 2f;
            if (npcID != 100030) {
                StartCoroutine(StartShelf(mySellBioDB, npcPoint));
            }
        } else {
            waitTime = 0.5f;
        }
    }
    private IEnumerator StartShelf(MySellBioDB mySellBioDB, string npcPoint) {
        // Runs inside Choose's pause, so the NPC stands still while deciding; buying is checked
        // again because it may change during the wait.
        yield return new WaitForSeconds(1f);
        if (MyData.isCanBuyBio) {
            // The shelf slot is the child named by the record's id under the object tagged
            // sellBioShelf.
            Transform tran = GameObject.FindWithTag("sellBioShelf").transform.Find(mySellBioDB.id.ToString());
            MySellBioScript mySell = tran.GetComponent<MySellBioScript>();
            // BioID "0" marks an empty slot.
            if (!(mySell.BioID.Equals("0"))) {
                MyBiologyHome myBiologyHome = SqliteMethodImplementation.GetInstance().GetOneMyBiologyHomeBio(mySell.BioID);
                int i_max = 0, i_min = 0;
                int[] datas = MyTools.GetOneBioSixAttributeNew(myBiologyHome.PartsID);
                // Finds the highest and lowest values; <= and >= let ties go to the last index,
                // e.g. [3,5,5,1,1,2] gives i_max 2 and i_min 4.
                for (int i = 0; i < datas.Length; i++) {
                    if (datas[i_max] <= datas[i]) {
                        i_max = i;
                    }
                    if (datas[i_min] >= datas[i]) {
                        i_min = i;
                    }
                }
                int attribute = MyDictionary.dicMyShoppingNpc[npcID].attribute;
                // A purchase happens only when the top value's index equals the NPC's attribute in
                // dicMyShoppingNpc.
                if (i_max == attribute) {
                    if (npcID > 10000) {
                        npcTopHint.TextBox.gameObject.SetActive(true);
                        npcTopHint.TalkText.text = MyDictionary.dicMyShoppingNpc[npcID].highTalk[i_max];
                    }
                    // Stage 2 here skips any remaining shelves; after the pause MoveController
                    // plans the exit.
                    pathState = 2;
                    buySucc = true;
                    // The ShopBiologyWalk goes on peoplePoint's first child if there is one, else
                    // on fourPoint's. It is moved under the GameController object and given the
                    // NPC's cell and destroy path to follow.
                    if (mySell.fourPoint.childCount > 0) {
                        shopBio = (mySell.fourPoint.GetChild(0)).gameObject.AddComponent<ShopBiologyWalk>();
                    }
                    if (mySell.peoplePoint.childCount > 0) {
                        shopBio = mySell.peoplePoint.GetChild(0).gameObject.AddComponent<ShopBiologyWalk>();
                    }
                    shopBio.transform.SetParent(GameObject.FindWithTag("GameController").transform);
                    shopBio.DataInit(npcPoint, listDestroyPath, npcID);
                    // Removes the sale from the database, empties the slot and credits it with the
                    // creature's Price.
                    SqliteMethodImplementation.GetInstance().DelMySellBio(mySell.id);
                    mySell.BioID = "0";
                    mySell.MoneyNum = myBiologyHome.Price;
                    SaveTaskDataBase(myBiologyHome);
                } else {
                    MyTools.Log(npcID);
                    if (npcID > 10000) {
                        npcTopHint.TextBox.gameObject.SetActive(true);
                        // Without a purchase, r of 0 shows and stores the high remark, any other r
                        // the low one.
                        int r = MyTools.GetNewNumber(2);
                        if (r == 0) {
                            npcTopHint.TalkText.text = MyDictionary.dicMyShoppingNpc[npcID].highTalk[i_max];
                            SqliteMethodImplementation.GetInstance().AddMyNpcEvaluate(mySell.id, npcID, MyDictionary.dicMyShoppingNpc[npcID].highTalk[i_max]);
                        } else {
                            npcTopHint.TalkText.text = MyDictionary.dicMyShoppingNpc[npcID].lowTalk[i_min];
                            SqliteMethodImplementation.GetInstance().AddMyNpcEvaluate(mySell.id, npcID, MyDictionary.dicMyShoppingNpc[npcID].lowTalk[i_min]);
                        }
                    }
                }
            } else {
                // Empty slot: about 1 second has already built up in timer, so EventUpdate ends
                // the pause on its next call.
                waitTime = 0.5f;
            }
        }
    }

    public void EventStart() {
        // Stops walking, blocks talk clicks and switches to standing; FixedUpdate then runs
        // EventUpdate instead of MoveController.
        isMove = false;
        isEvent = true;
        npcTopHint.Talk_talkBoxCollider.enabled = false;
        animationName = GetAnimationName(npcID, "stand");
    }
    private void EventUpdate() {
        timer += Time.deltaTime;
        if (timer > waitTime) {
            // Reset so the next pause counts from zero.
            timer = 0;
            EventEnd();
        }
    }
    public void EventEnd() {
        isMove = true;
        isEvent = false;
        // Talk clicks come back only outside stages 1 and 3 once both exit flags are set, that is
        // during the listDestroyPath walk.
        if (pathState != 1 && pathState != 3 && isPrepareEnd && isDestroyEnd) {
            npcTopHint.Talk_talkBoxCollider.enabled = true;
        }
        animationName = GetAnimationName(npcID, "walk");
        npcTopHint.TextBox.gameObject.SetActive(false);
    }

    /// <summary>
    /// 随机购买生物坐标
    /// </summary>
    private void RandomBuyBiologyPoint() {
        // Reloads MyData.mySellBioDB from the database. It takes every entry when there are at
        // most two, else a random number of distinct entries.
        buyBiologyPointDB.Clear();
        SqliteMethodImplementation.GetInstance().GetMyAllSellBioInfo();
        if (MyData.mySellBioDB == null || MyData.mySellBioDB.Count == 0) {
            return;
        }
        int mySellBioDBCount = MyData.mySellBioDB.Count;
        int randomNumber = 0;
        if (mySellBioDBCount <= 2) {
            foreach (int item in MyData.mySellBioDB.Keys) {
                buyBiologyPointDB.Add(MyData.mySellBioDB[item]);
            }
        } else {
            // randStart is half the smaller of the count and the MyValue.Key_35 limit, rounded by
            // Convert.ToInt32 with halves to even. The count is drawn from randStart up to that
            // limit, then clamped to [randStart, count]. With 5 on sale and a limit of 4,
            // randStart is 2 and Random.Range(2, 5) gives 2 to 4.
            int randStart = Convert.ToInt32((mySellBioDBCount < Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_35]) ? mySellBioDBCount : Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_35])) / 2f);
            randomNumber = Mathf.Clamp(UnityEngine.Random.Range(randStart, Mathf.Clamp(mySellBioDBCount, randStart, Convert.ToInt32(MyDictionary.dicMyValue[MyValue.Key_35])) + 1), randStart, mySellBioDBCount);
            List<int> idList = new List<int>();
            foreach (int item in MyData.mySellBioDB.Keys) {
                idList.Add(item);
            }
            // Each pick removes its id, so no shelf is chosen twice.
            for (int i = 0; i < randomNumber; i++) {
                int max = idList.Count;
                int index = UnityEngine.Random.Range(0, max);//[0,max)
                buyBiologyPointDB.Add(MyData.mySellBioDB[idList[index]]);
                idList.RemoveAt(index);
            }
        }
    }
    /// <summary>
    /// 根据所有原骨骼预估价格
    /// </summary>
    private int GetMoney(string[] parts) {
        int money = 0;
        int[] p = new int[parts.Length];
        // An empty parts array yields 0.
        if (p.Length < 1) {
            return 0;
        }
        // boneID comes from the dicMyOriginalStyleBiologyWithID entry keyed by the number after
        // the first '.' in parts[0]'s DrawingPic. parts[0] is never priced; boneID 0 also skips
        // parts[1], any other value skips parts[2]. With four parts and boneID 0, the Prices of
        // parts[2] and parts[3] are summed.
        int boneID = MyDictionary.dicMyOriginalStyleBiologyWithID[Convert.ToInt32(MyDictionary.dicDraw[Convert.ToInt32(parts[0])].DrawingPic.Split('.')[1])].BoneID;
        for (int i = 0; i < p.Length; i++) {
            if (boneID == 0) {
                if (i != 0 && i != 1) {
                    p[i] = Convert.ToInt32(parts[i]);
                    money += MyDictionary.dicDraw[p[i]].Price;
                }
            } else {
                if (i != 0 && i != 2) {
                    p[i] = Convert.ToInt32(parts[i]);
                    money += MyDictionary.dicDraw[p[i]].Price;
                }
            }
        }
        return money;
    }

    public override void Talk(GameObject _obj) {
        base.Talk(_obj);
        // After a purchase, talking also copies isMove to the bought creature and sets its
        // AnimState to 101; TalkHide sets 5.
        if (buySucc && shopBio != null) {
            shopBio.IsMove = isMove;
            shopBio.MyAnimator.SetInteger("AnimState", 101);
        }
    }
    public override void TalkHide() {
        base.TalkHide();
        if (buySucc && shopBio != null) {
            shopBio.IsMove = isMove;
            shopBio.MyAnimator.SetInteger("AnimState", 5);
        }
    }
    /// <summary>
    /// Counts one sale for the cumulative task, for the single task with -1 and with the creature's
    /// BoneID, and for the achievement.
    /// </summary>
    private void SaveTaskDataBase(MyBiologyHome myBiologyHome) {
        //累计任务
        MyTools.SaveDataBase_TargetTask((int)TargetTaskType.SellBio, 1, -1);
        //单次任务
        MyTools.SaveDataBase_SystemTask((int)SystemTaskType.SellBio, 1, -1);
        MyTools.SaveDataBase_SystemTask((int)SystemTaskType.SellBio, 1, myBiologyHome.BoneID);
        MyTools.SaveDataBase_Achievement(AchievementType.SellBiology.ToString(), 1);
    }
}
