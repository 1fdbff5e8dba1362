/*
 * Sends the player to a screen chosen by their current grade after a level-up. Jump starts a
 * coroutine that waits for the shopping activity singleton to exist, closes several task and
 * production panels, then reads the grade. For grades 1 to 23 a fixed switch either opens a shop
 * tab or does nothing. Any other grade is looked up in MyDictionary.dicPlayerUpLevel, whose
 * GoToType, TabOne, TabTwo and center fields pick the tab and the item to show. That item is
 * passed as MyShoppingActivity2018.instance.point, a position counted through a dictionary's keys,
 * which is set before the tab method is called.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerUpUnlockJump : BaseUI, UIMgr.ILoadUIListener
{

	public static PlayerUpUnlockJump instance;

	private void Awake()
	{
		instance = this;
	}

	public void Jump()
	{
		StartCoroutine(waitTimeJump());
	}

	IEnumerator waitTimeJump()
	{
		// Polls once per frame, so Jump can be called before the shopping activity has
		// initialised; if the instance never appears, the coroutine never finishes.
		while (MyShoppingActivity2018.instance == null)
		{
			yield return null;
		}
		yield return null;
		int playerLevel = MyData.player.Grade;
		CloseOtherPanel();
		switch (playerLevel)
		{
			// Grades 1, 4, 5, 7, 15, 17 and 19 only close the panels; no tab is opened and point
			// is left unchanged.
			case 1:
				break;
			case 2:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Build();
				break;
			case 3:
				Debug.Log(MyShoppingActivity2018.instance);
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Shelf_0();
				break;
			case 4:
				break;
			case 5:
				break;
			case 6:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Shelf_4();
				break;
			case 7:
				break;
			case 8:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Build();
				break;
			case 9:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Shelf_1();
				break;
			case 10:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.ShopExtend();
				break;
			case 11:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Build();
				break;
			case 12:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Shelf_2();
				break;
			case 13:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Build();
				break;
			case 14:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Shelf_3();
				break;
			case 15:
				break;
			case 16:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Build();
				break;
			case 17:
				break;
			case 18:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Build();
				break;
			case 19:
				break;
			case 20:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Build();
				break;
			case 21:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Shelf_0();
				break;
			case 22:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Build();
				break;
			case 23:
				MyShoppingActivity2018.instance.ShowUI();
				MyShoppingActivity2018.instance.Shelf_1();
				break;

			// Reached by grade 0, negative grades and grades above 23, which are resolved from
			// table data instead of this switch.
			default:
				GotoUI(playerLevel);
				break;
		}
	}

	/// <summary>
	/// 关闭其他打开的界面
	/// </summary>
	private void CloseOtherPanel()
	{
		//关闭目标任务界面
		if (TargetTaskMgr2018.instance != null)
		{
			// Each panel is closed only when its singleton exists; the dispatch-task and
			// farm-animal panels also require their open flag to be set.
			TargetTaskMgr2018.instance.Close_1();
		}
		//关闭系统任务界面
		if (SystemTaskMgr.instance != null)
		{
			SystemTaskMgr.instance.Close_1();
		}
		//关闭派遣任务界面
		if (MyIndentTaskMgr2018.Instance != null && MyIndentTaskMgr2018.Instance.IsOpen)
		{
			MyIndentTaskMgr2018.Instance.Close_1();
		}
		//关闭生产页面
		if(ProductionBiologyMgr2018.Instance != null)
		{
			ProductionBiologyMgr2018.Instance.Close_1(true);
		}
		//关闭农场动物页面
		if (BiologyWorkMgr2018.Instance != null && BiologyWorkMgr2018.Instance.isOpen)
		{
			BiologyWorkMgr2018.Instance.Close_1(false);
		}
	}

	/// <summary>
	/// 跳转到执行UI
	/// </summary>
	private void GotoUI(int playerLevel)
	{
		// Counter shared by every branch below: it ends as the number of keys enumerated before
		// the one matching center, or as the full key count when nothing matches.
		int aaa = 0;
		// GoToType 0 and 99 do nothing, 1 opens a shop tab, and 2 handles a production building;
		// any other value passes every branch without effect.
		if (MyDictionary.dicPlayerUpLevel[playerLevel].GoToType == 0
			|| MyDictionary.dicPlayerUpLevel[playerLevel].GoToType == 99)
		{
			return;
		}
		else if (MyDictionary.dicPlayerUpLevel[playerLevel].GoToType == 1)
		{
			//建筑
			MyShoppingActivity2018.instance.ShowUI();
			// The shop UI is shown but scaled to zero, so it is active while not visible, and the
			// camera is moved by moveTo0 before a tab is selected.
			MyShoppingActivity2018.instance.transform.localScale = new Vector3(0, 0, 0);
			MyCameraCollerNew.Instance.moveTo0();
			// TabOne picks the group (1 calls Build, 2 one of the Shelf methods, 3 one of the
			// decoration methods) and TabTwo the tab within it; an unmatched pair opens no tab and
			// leaves point unset, but IeStartMoveGrid still runs afterwards.
			switch (MyDictionary.dicPlayerUpLevel[playerLevel].TabOne)
			{
				case 1:
					switch (MyDictionary.dicPlayerUpLevel[playerLevel].TabTwo)
					{
						case 1:

							foreach (int key in MyDictionary.dicShopBuild.Keys)
							{
								// center is converted with Convert.ToInt32 where IDs are ints and
								// compared as-is with string keys; for example, if the matching
								// build ID belongs to the third key enumerated, aaa stops at 2 and
								// point becomes 2.
								if (MyDictionary.dicShopBuild[key].buildID.Equals(System.Convert.ToInt32(MyDictionary.dicPlayerUpLevel[playerLevel].center)))
								{
									break;
								}
								aaa++;
							}
							MyShoppingActivity2018.instance.point = aaa;
							MyShoppingActivity2018.instance.Build();

							break;
						default:
							break;
					}
					break;
				case 2:
					switch (MyDictionary.dicPlayerUpLevel[playerLevel].TabTwo)
					{
						case 1://shop1
							// Shelf tabs match on the dictionary key itself rather than a field of
							// its value; tabs 1 to 4 search separate dictionaries and open Shelf_0
							// to Shelf_3, and tab 5 searches integer keys and opens Shelf_4.
							foreach (string key in MyDictionary.dicMyShopMaterialShelf2018_1.Keys)
							{
								if (key.Equals(MyDictionary.dicPlayerUpLevel[playerLevel].center))
								{
									break;
								}
								aaa++;
							}
							MyShoppingActivity2018.instance.point = aaa;
							MyShoppingActivity2018.instance.Shelf_0();
							break;
						case 2://shop2
							foreach (string key in MyDictionary.dicMyShopMaterialShelf2018_2.Keys)
							{
								if (key.Equals(MyDictionary.dicPlayerUpLevel[playerLevel].center))
								{
									break;
								}
								aaa++;
							}
							MyShoppingActivity2018.instance.point = aaa;
							MyShoppingActivity2018.instance.Shelf_1();
							break;
						case 3://shop3
							foreach (string key in MyDictionary.dicMyShopMaterialShelf2018_3.Keys)
							{
								if (key.Equals(MyDictionary.dicPlayerUpLevel[playerLevel].center))
								{
									break;
								}
								aaa++;
							}
							MyShoppingActivity2018.instance.point = aaa;
							MyShoppingActivity2018.instance.Shelf_2();
							break;
						case 4://shop4
							foreach (string key in MyDictionary.dicMyShopMaterialShelf2018_4.Keys)
							{
								if (key.Equals(MyDictionary.dicPlayerUpLevel[playerLevel].center))
								{
									break;
								}
								aaa++;
							}
							MyShoppingActivity2018.instance.point = aaa;
							MyShoppingActivity2018.instance.Shelf_3();
							break;
						case 5://shop目标任务
							foreach (int key in MyDictionary.dicMyShopShelf2018.Keys)
							{
								if (key.Equals(System.Convert.ToInt32(MyDictionary.dicPlayerUpLevel[playerLevel].center)))
								{
								break;
								}
							aaa++;
							}
							MyShoppingActivity2018.instance.point = aaa;
							MyShoppingActivity2018.instance.Shelf_4();
							break;

						default:
							break;
					}
					break;
				case 3:
					switch (MyDictionary.dicPlayerUpLevel[playerLevel].TabTwo)
					{
						case 1://shop1
							foreach (string key in MyDictionary.dicMyShopOrnament.Keys)
							{
								if (key.Equals(MyDictionary.dicPlayerUpLevel[playerLevel].center))
								{
								break;
								}
							aaa++;
							}
							MyShoppingActivity2018.instance.point = aaa;
							MyShoppingActivity2018.instance.Ornament();
							break;
						case 2://shop2
							foreach (string key in MyDictionary.dicMyShopWallDecoration.Keys)
							{
								if (key.Equals(MyDictionary.dicPlayerUpLevel[playerLevel].center))
								{
								break;
								}
							aaa++;
							}
							MyShoppingActivity2018.instance.point = aaa;
							MyShoppingActivity2018.instance.WallDecoration();
							break;
						case 3://shop3
							foreach (string key in MyDictionary.dicMyShopFloor.Keys)
							{
								if (key.Equals(MyDictionary.dicPlayerUpLevel[playerLevel].center))
								{
								break;
								}
							aaa++;
							}
							MyShoppingActivity2018.instance.point = aaa;
							MyShoppingActivity2018.instance.Floor();
							break;
						case 4://shop4
							foreach (string key in MyDictionary.dicMyShopWallPaper.Keys)
							{
								if (key.Equals(MyDictionary.dicPlayerUpLevel[playerLevel].center))
								{
								break;
								}
							aaa++;
							}
							MyShoppingActivity2018.instance.point = aaa;
							MyShoppingActivity2018.instance.WallPaper();
							break;
					}
					break;
			}
			MyShoppingActivity2018.instance.IeStartMoveGrid();
		}
		else if (MyDictionary.dicPlayerUpLevel[playerLevel].GoToType == 2)
		{
			//生产建筑

			List<MyProductionBuildingDataBase> pdList = SqliteMethodImplementation.GetInstance().GetAllMyProductionBuilding();

			// Only TabOne 1 is handled here; pdList, read from the database, is searched for a
			// building whose BuildingID equals center.
			switch (MyDictionary.dicPlayerUpLevel[playerLevel].TabOne)
			{
				case 1:
					bool b = false;
					for (int i = 0; i < pdList.Count; i++)
					{
						if (pdList[i].BuildingID == System.Convert.ToInt32(MyDictionary.dicPlayerUpLevel[playerLevel].center))
						{
							b = true;
							break;
						}
					}
					// If such a building is owned, Task_EventTypeSkip.Skip is called with code 15
					// and the building ID; otherwise the build tab is opened as in the GoToType 1
					// path.
					if (b)
					{
						Task_EventTypeSkip.instance.Skip(15, System.Convert.ToInt32(MyDictionary.dicPlayerUpLevel[playerLevel].center));
					}
					else
					{
						MyShoppingActivity2018.instance.ShowUI();
						MyShoppingActivity2018.instance.transform.localScale = new Vector3(0, 0, 0);
						MyCameraCollerNew.Instance.moveTo0();
						foreach (int key in MyDictionary.dicShopBuild.Keys)
						{
							if (MyDictionary.dicShopBuild[key].buildID.Equals(System.Convert.ToInt32(MyDictionary.dicPlayerUpLevel[playerLevel].center)))
							{
								break;
							}
							aaa++;
						}
						// Unlike the GoToType 1 path, the position is reduced by one before it is
						// stored: if the building is the fourth key, point becomes 2; if none
						// matches, point is the key count minus one.
						aaa -= 1;
                        MyShoppingActivity2018.instance.point = aaa;
						MyShoppingActivity2018.instance.Build();
						MyShoppingActivity2018.instance.IeStartMoveGrid();
					}
					break;
				default:
					break;
			}

		}

	}

	/// <summary>
	/// Both listener callbacks are empty, so load failure and load completion reported through
	/// UIMgr.ILoadUIListener have no effect here.
	/// </summary>
	public void Failure()
	{
	}

	public void FiniSh(BaseUI ui)
	{
	}
}
