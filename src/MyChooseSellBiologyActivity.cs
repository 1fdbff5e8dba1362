/*
 * Runs a panel for choosing which home creatures go onto the sell shelf, with sorting by price or
 * by one of six attributes. Awake finds the UI objects, wires the buttons, builds one pooled list
 * item per sellable creature and does a first sort. Press, release and exit handlers share
 * currentDownGo and two flags with Update, so a drag or a second finger cancels a pending click.
 * On commit, the old and new selections are compared: shelf slots whose creature is still chosen
 * are kept, the other slots are cleared, and the newly chosen creatures fill those slots starting
 * from the static point.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

public class MyChooseSellBiologyActivity : BaseUI,UIMgr.ILoadUIListener 
{
		public static MyChooseSellBiologyActivity instance;
		/// <summary>
		/// Shelf point where OnClickCommit starts assigning slots; slots at or above it come first,
		/// then the ones below it.
		/// </summary>
		public static int point;
		private MySort mySort;
		/// <summary>
		/// Current sort column, 0 to 6. It indexes sortAttribute and matches the column order that
		/// Sort builds: 0 is price and 1 to 6 are attribute[0] to attribute[5].
		/// </summary>
		public int index;
		private int selectLimt;
		private int canSelNum;
		public  int bioNumInHome=0;
		private String[] _sortAttribute =new String[]{ "PriceText", "PhysicalStrength", "Charm", "Strong", "Dexterity", "Wisdom", "Magical" };
		/// <summary>
		/// Display labels that pair by position with index; SortByAttribute and Awake add the
		/// localized "Friend_Sort" text after them.
		/// </summary>
		private String[] sortAttribute  =new String[]{ "售价", "体力", "魅力", "强壮", "灵巧", "智慧", "魔性" };
		
		private Button btn_PriceSortButton;
		private Button btn_PhysicalStrengthSortButton;
		private Button btn_CharmSortButton;
		private Button btn_StrongSortButton;
		private Button btn_DexteritySortButton;
		private Button btn_WisdomSortButton;
		private Button btn_MagicalSortButton;
		private Button btn_SortButton;
		public Button btn_SellButton;
		private Button btn_CloseButton;
		private Button btn_CloseChooseSortTypeButton;
		private Button btn_ChooseSortTypeButton;
		private Button btn_ChooseSortTypeText;
		private Button btn_bg;
		private Button btn_GoMakeBiology;

		private Text txt_ChooseSellBiology_Title;
		private Text txt_SelectableText;
		private Text txt_Number;
		private Text txt_PriceText_Up;
		private Text txt_PriceText_Below;
		private Text txt_PriceText;
		private Text txt_PhysicalStrength;
		private Text txt_Charm;
		private Text txt_Strong;
		private Text txt_Dexterity;
		private Text txt_Wisdom;
		private Text txt_Magical;

		public Transform ChooseSellBiologyItem;
		public MyScrollViewNew myScrollViewNew;
		public Transform biologyItemScrollViewTrans;
		public Animation chooseBiologyAnim;
		

		private GameObject obj_SortTypeButtons;
		private GameObject NoneBiologyHint;
		
		private List<MyBiologyHome> myBiologyHomeList = new List<MyBiologyHome>();
		private int lastChooseItemIndex = -1;
		private int currentChooseItemIndex = -1;
		/// <summary>
		/// True from a press until its release, exit or cancel, so the release animation plays only
		/// once per press.
		/// </summary>
		private bool isCanPlayUpAnim = true;
		private float lastScrollViewDataX = -10;

		private GameObject currentDownGo;
		/// <summary>
		/// Gate checked by OnClickCommit; a drag, a second finger or sliding off the button clears
		/// it, so the commit does not run.
		/// </summary>
		private bool isCanExecuteClickEvent = false;

		public int CanSelNum
		{
			get { return canSelNum; }
			// Writes the count as "occupied/total" slots, for example "3/10" for three filled
			// slots out of ten. InitData sets the field and the text directly instead of going
			// through this setter.
			set
			{
				canSelNum = value;
				txt_Number.text = canSelNum + "/" + MyData.mySellBioDB.Count;
			}
		}
		
		private float scrollView_X_MoveDiatance=0, scrollView_Y_MoveDiatance=0;
		
		/// <summary>
		/// Tells a tap from a drag. Touch deltas add up while a press is pending, and once either
		/// axis reaches 50 pixels in total the press turns into a drag. With no touches the totals
		/// reset, so each new gesture starts from zero.
		/// </summary>
		void Update()
		{
			// A second finger cancels the pending press at once: the button pops back up and no
			// click is done.
			if (Input.touchCount > 1)
			{
				if (isCanPlayUpAnim)
				{
					ButtonUpAnim(currentDownGo);
					isCanPlayUpAnim = false;
					isCanExecuteClickEvent = false;
				}
			}
			else if (Input.touchCount == 1)
			{
				if (isCanPlayUpAnim)
				{
					scrollView_X_MoveDiatance = scrollView_X_MoveDiatance + Input.touches[0].deltaPosition.x;
					scrollView_Y_MoveDiatance = scrollView_Y_MoveDiatance + Input.touches[0].deltaPosition.y;
					

					// For example, moves of 20, 20 and 15 pixels on X add up to 55, which crosses
					// the threshold on the third frame.
					if (Mathf.Abs(scrollView_X_MoveDiatance)>= 50 || Mathf.Abs(scrollView_Y_MoveDiatance)>=50)
					{
						
						isCanExecuteClickEvent = false;
						isCanPlayUpAnim = false;


						ButtonUpAnim(currentDownGo);
						scrollView_X_MoveDiatance = 0;
						scrollView_Y_MoveDiatance = 0;
					}
				}
			}
			else
			{
				scrollView_X_MoveDiatance = 0;
				scrollView_Y_MoveDiatance = 0;
			}
			
		}


		// Use this for initialization
		void Awake()
		{
			instance = this;
			// Both database calls run before InitData, which reads MyData.mySellBioDB and the home
			// creature list.
			bioNumInHome = SqliteMethodImplementation.GetInstance().GetMyBiologyHomeBioNumber();
			SqliteMethodImplementation.GetInstance().GetMyAllSellBioInfo();
			// MyInit must come first, because InitData and the label lines below use the objects
			// it looks up.
			MyInit();
			InitData();
			// Replaces the plain labels that InitData wrote, adding the localized sort suffix.
			txt_PriceText_Up.text = sortAttribute[index]+MyDictionary.dicLanguageTable["Friend_Sort"][MyData.LanguageID];
			txt_PriceText_Below.text = sortAttribute[index]+MyDictionary.dicLanguageTable["Friend_Sort"][MyData.LanguageID];

		}
		
		private void OnEnable()
		{
			// The world camera stays still and buying is turned off only while this panel is
			// active; OnDisable turns both back on.
			MyCameraCollerNew.Instance.IsCameraMove = false;
			MyData.isCanBuyBio=false;
		}
		private void OnDisable()
		{
			MyCameraCollerNew.Instance.IsCameraMove = true;
			MyData.isCanBuyBio=true;
		}

		//=============================================按钮点击之类的事件===========================================
		private void ButtonDownEvent(GameObject go)
		{
			// Only presses with zero or one touch are taken, so a press starting during a
			// multi-touch has no effect.
			if (Input.touchCount <= 1)
			{
				currentDownGo = go;
				// Every button but the one named "GrayBackground" plays the press sound.
				if (!go.name.Equals("GrayBackground"))
				{
					MusicController.instance.PlayPointMusic(20001);
				}
				ButtonDownAnim(go);
				// Both flags are set here and cleared by Update, ButtonUpEvent or ButtonExitEvent.
				isCanExecuteClickEvent = true;
				isCanPlayUpAnim = true;
			}

		}

		private void ButtonUpEvent(GameObject go)
		{
			// The click flag is left set, so a Button onClick that fires after the release can
			// still pass the OnClickCommit check.
			if (isCanPlayUpAnim)
			{
				ButtonUpAnim(currentDownGo);
				isCanPlayUpAnim = false;
			}

		}

		private void ButtonExitEvent(GameObject go)
		{
			// Leaving the button while it is pressed cancels the click as well as the press
			// animation.
			if (isCanPlayUpAnim)
			{
				ButtonUpAnim(currentDownGo);
				isCanPlayUpAnim = false;
				isCanExecuteClickEvent = false;
			}

		}

		private void AddDownUpAndExitEvent(Button button)
		{
			EventTriggerListener.Get((button).gameObject).onDown = ButtonDownEvent;
			EventTriggerListener.Get((button).gameObject).onUp = ButtonUpEvent;
			EventTriggerListener.Get((button).gameObject).onExit = ButtonExitEvent;

		}
		
		/// <summary>
		/// Press feedback chosen by object name. The sell button swaps its two children, the close
		/// buttons and the sort-label button get no feedback, and any other button must have an
		/// Animation component with a "ButtonOnclickDown" clip. btn_bg is found at the path
		/// "CloseButton", so it falls under the close-button case.
		/// </summary>
		private void ButtonDownAnim(GameObject go)
		{
			if (go.name.Equals("CloseButton") || go.name.Equals("CloseChooseSortTypeButton"))
			{
				return;
			}
			else if (go.name.Equals("SellButton"))
			{
				go.transform.GetChild(0).gameObject.SetActive(false);
				go.transform.GetChild(1).gameObject.SetActive(true);
			}
			else if (go.name.Equals("ChooseSortTypeText"))
			{
				return;

			}
			else
			{
				go.transform.GetComponent<Animation>().Play("ButtonOnclickDown");
			}

		}

		/// <summary>
		/// The release counterpart of ButtonDownAnim. It returns early on null, because Update can
		/// run before any button has been pressed.
		/// </summary>
		private void ButtonUpAnim(GameObject go)
		{
			if (go == null)
			{
				return;
			}
			else if (go.name.Equals("CloseButton") || go.name.Equals("CloseChooseSortTypeButton"))
			{
				return;
			}
			else if (go.name.Equals("SellButton"))
			{
				go.transform.GetChild(0).gameObject.SetActive(true);
				go.transform.GetChild(1).gameObject.SetActive(false);
			}
			else if (go.name.Equals("ChooseSortTypeText"))
			{
				return;

			}
			else
			{
				go.transform.GetComponent<Animation>().Play("ButtonOnclickUp");
			}

		}

		//=======================================================================

		private void SortWindow()
		{
			// While the sort menu is open, scroll dragging is turned off so touches go to the menu
			// buttons.
			if (obj_SortTypeButtons.activeSelf)
			{
				obj_SortTypeButtons.SetActive(false);
				myScrollViewNew.is_Drag = true;
			}
			else
			{
				obj_SortTypeButtons.SetActive(true);
				myScrollViewNew.is_Drag = false;
			}

		}

		private void SortUpOrDown()
		{
			// The icon child is flipped with a Y scale of -1 for ascending and 1 for descending,
			// and then the list is sorted again in the new direction.
			if (mySort == MySort.ascending)
			{
				mySort = MySort.descending;
				btn_SortButton.transform.GetChild(0).localScale = new Vector3(1, 1, 1);
			}
			else
			{
				mySort = MySort.ascending;
				btn_SortButton.transform.GetChild(0).localScale = new Vector3(1, -1, 1);
			}
			Sort();
		}
		 private void SortByAttribute()
		{
			// Every case in the range 0 to 6 does the same thing. For an index outside that range
			// the labels and order stay as they are, but the menu still toggles.
			switch (index)
			{
				case 0:
					txt_PriceText_Up.text = sortAttribute[index] + MyDictionary.dicLanguageTable["Friend_Sort"][MyData.LanguageID];
					txt_PriceText_Below.text = sortAttribute[index] + MyDictionary.dicLanguageTable["Friend_Sort"][MyData.LanguageID];
					Sort();
					break;
				case 1:
					txt_PriceText_Up.text = sortAttribute[index] + MyDictionary.dicLanguageTable["Friend_Sort"][MyData.LanguageID];
					txt_PriceText_Below.text = sortAttribute[index] + MyDictionary.dicLanguageTable["Friend_Sort"][MyData.LanguageID];
					Sort();
					break;
				case 2:
					txt_PriceText_Up.text = sortAttribute[index] + MyDictionary.dicLanguageTable["Friend_Sort"][MyData.LanguageID];
					txt_PriceText_Below.text = sortAttribute[index] + MyDictionary.dicLanguageTable["Friend_Sort"][MyData.LanguageID];
					Sort();
					break;
				case 3:
					txt_PriceText_Up.text = sortAttribute[index] + MyDictionary.dicLanguageTable["Friend_Sort"][MyData.LanguageID];
					txt_PriceText_Below.text = sortAttribute[index] + MyDictionary.dicLanguageTable["Friend_Sort"][MyData.LanguageID];
					Sort();
					break;
				case 4:
					txt_PriceText_Up.text = sortAttribute[index] + MyDictionary.dicLanguageTable["Friend_Sort"][MyData.LanguageID];
					txt_PriceText_Below.text = sortAttribute[index] + MyDictionary.dicLanguageTable["Friend_Sort"][MyData.LanguageID];
					Sort();
					break;
				case 5:
					txt_PriceText_Up.text = sortAttribute[index] + MyDictionary.dicLanguageTable["Friend_Sort"][MyData.LanguageID];
					txt_PriceText_Below.text = sortAttribute[index] + MyDictionary.dicLanguageTable["Friend_Sort"][MyData.LanguageID];
					Sort();
					break;
				case 6:
					txt_PriceText_Up.text = sortAttribute[index] + MyDictionary.dicLanguageTable["Friend_Sort"][MyData.LanguageID];
					txt_PriceText_Below.text = sortAttribute[index] + MyDictionary.dicLanguageTable["Friend_Sort"][MyData.LanguageID];
					Sort();
					break;

			}
			// Toggles the sort menu, which closes it after a choice made from inside it.
			SortWindow();
		}
		 private void Sort()
		{
			// Builds one int[7] row per item from the first myBiologyHomeList.Count children of
			// the content transform, so those children must be the item controllers in list order.
			// Column 0 is the price, truncated to an int. Columns 1 to 6 copy attribute[0] to
			// attribute[5], so a price of 120 with attributes {5,3,8,1,2,4} gives
			// {120,5,3,8,1,2,4}.
			List<int[]> sortList = new List<int[]>();
			for (int i = 0; i < myBiologyHomeList.Count; i++)
			{
				int[] data = new int[7];
				for (int j = 0; j < 7; j++)
				{
					if (j == 0)
					{
						data[0] =
							(int)Convert.ToDouble(
								ChooseSellBiologyItem.GetChild(i).GetComponent<mySellBioGridItemController>().price);
					}else
					{
						data[j] = ChooseSellBiologyItem.GetChild(i).GetComponent<mySellBioGridItemController>().attribute[j-1];

					}
				}
				sortList.Add(data);
				
	
			}

			// The last argument selects the direction: 0 for ascending and 1 for descending. The
			// sort itself runs on the children of ChooseSellBiologyItem.
			if (mySort == MySort.ascending)
			{
				MyTools.AttributeSort(index, sortList, ChooseSellBiologyItem, 7, 0);
			}
			else
			{
				MyTools.AttributeSort(index, sortList, ChooseSellBiologyItem, 7, 1);
			}
			
			
			if (index != 0)
			{
				// For any column other than price, each item is told which attribute to show.
				for (int i = 0; i < myBiologyHomeList.Count; i++)
				{
					ChooseSellBiologyItem.GetChild(i).GetComponent<mySellBioGridItemController>().ChangeAttribute(index);
				}
			}
			

			// Runs after the reorder, so each item updates using its new position.
			for (int i = 0; i < myBiologyHomeList.Count; i++)
			{
				ChooseSellBiologyItem.GetChild(i).GetComponent<mySellBioGridItemController>().ChangeIndex();

			}
		}
		 /// <summary>
		 /// IDs of the creatures chosen for sale. InitData seeds it with the creatures already in
		 /// the Sell state, and OnClickCommit uses up its entries.
		 /// </summary>
		 public List<string> bioIDList = new List<string>();
		 private void OnClickCommit()
		{
			// Blocks the commit when the press that led to it was cancelled by a drag, a second
			// finger or an exit.
			if (!isCanExecuteClickEvent)
			{
				return;
			}
			if (BeginnerGuidanceManager2018.instance != null)
			{
				BeginnerGuidanceManager2018.instance.OnClickButton(65);
			}
			Dictionary<int, string> newBioIDDic = new Dictionary<int, string>();
			
			// Maps each shelf point to its slot key. Dictionary.Add throws if two slots share the
			// same sellBio_point.
			Dictionary<int, int> largeDic = new Dictionary<int, int>();
			foreach (int key in MyData.mySellBioDB.Keys)
			{
				largeDic.Add(MyData.mySellBioDB[key].sellBio_point,key);
			}
			largeDic = MyTools.DictionarySort(largeDic, MyDictionarySort.keyUp);
			List<int> firstPointList = new List<int>();
			List<int> secondPointList = new List<int>();
			// Splits the points around the static point so the fill order wraps. For points 1 to 5
			// with point = 3, slots are added in the order 3, 4, 5, 1, 2, and the loops below go
			// through newBioIDDic in that order.
			foreach (int key in largeDic.Keys)
			{
				if (key < point)
				{
					firstPointList.Add(key);
				}
				else
				{
					secondPointList.Add(key);
				}
			}
			for (int i = 0; i < secondPointList.Count; i++)
			{
				newBioIDDic.Add(largeDic[secondPointList[i]], MyData.mySellBioDB[largeDic[secondPointList[i]]].sellBio_bioID);
			}
			for (int i = 0; i < firstPointList.Count; i++)
			{
				newBioIDDic.Add(largeDic[firstPointList[i]], MyData.mySellBioDB[largeDic[firstPointList[i]]].sellBio_bioID);
			}

			List<int> sameList = new List<int>();
			// A slot already holding a creature that is still chosen is kept as it is. Its ID is
			// removed from bioIDList so that creature is not placed twice; for duplicate IDs,
			// Remove drops only the first match.
			foreach (int m_key in newBioIDDic.Keys)
			{
				if (bioIDList.Contains(newBioIDDic[m_key]))
				{
					sameList.Add(m_key);
					bioIDList.Remove(newBioIDDic[m_key]);
				}
			}

			// Keys are removed in a second pass because a Dictionary cannot change while its Keys
			// are being enumerated.
			for (int i = 0; i < sameList.Count; i++)
			{
				newBioIDDic.Remove(sameList[i]);
			}
			
			// Each remaining slot holds a creature that was deselected, or is empty. Occupied ones
			// are marked as not selling in the database, and their shown model is returned to the
			// pool.
			foreach (int m_key in newBioIDDic.Keys)
			{
				// "0" marks an empty slot, the same test InitData uses to count occupied slots.
				if (MyData.mySellBioDB[m_key].sellBio_bioID.Equals("0"))
				{
					continue;
				}
				Transform sellBiology = GameObject.FindWithTag("sellBioShelf").transform.Find(m_key.ToString());
				MySellBioScript m_script = sellBiology.GetComponent<MySellBioScript>();
				SqliteMethodImplementation.GetInstance().NotSellBio(m_key);
				m_script.BioID = "0";
				m_script.MoneyNum = 0;
				// If both anchor points have a child, the one under peoplePoint is the one that
				// gets detached.
				Transform tempTransform = null;
				if (m_script.fourPoint.childCount>0)
				{
					tempTransform = m_script.fourPoint.GetChild(0);
				} 
				
				if (m_script.peoplePoint.childCount>0)
				{
					tempTransform = m_script.peoplePoint.GetChild(0);
				}
				// The model is moved under the GameController object before it goes back to the
				// pool, so it no longer hangs under the shelf slot.
				tempTransform.SetParent(GameObject.FindWithTag("GameController").transform);
				MyPoolManager.instance.DelGameObject(tempTransform);
				m_script.BioID = "0";
				m_script.MoneyNum = 0;

			}
			
			int _index = 0;
			// Newly chosen creatures fill the freed slots in wrap order. If more are chosen than
			// there are free slots, the extra ones are not placed; if fewer, the leftover slots
			// stay empty.
			foreach (int m_key in newBioIDDic.Keys)
			{
				if (_index >= bioIDList.Count)
				{
					break;
				}
				Transform sellBiology = GameObject.FindWithTag("sellBioShelf").transform.Find(m_key.ToString());
				MySellBioScript m_script = sellBiology.GetComponent<MySellBioScript>();
				m_script.BioID = bioIDList[_index];
				SqliteMethodImplementation.GetInstance().UpdateOneBiologyState(m_script.BioID, "Sell");
				m_script.AddBio();
				m_script.MoneyNum = 0;
				
				_index += 1;
			}
			// The panel closes itself once the commit is done.
			UIMgr.Instance.DestroyUI(this.name);
		}
		 private void MakeBiology()
		{
			// Hands off to another flow and then closes the panel. This is the only action behind
			// the button shown when there are no creatures to sell.
			Task_EventTypeSkip.instance.Skip(6, -1);
			
			UIMgr.Instance.DestroyUI(this.name);
		}

		public void Failure()
		{
			
		}

		public void FiniSh(BaseUI ui)
		{
			
		}
		
		

		//======================= 初始化事项========================================
		private void MyInit()
		{
			// Lookups come before LanguageInit and before any use of the found objects. FindButton
			// also registers every press handler and click handler.
			FindGameObject();
			FindTransForm();
			FindText();
			FindButton();
			FindScrollView();
			LanguageInit();

		}

		private void InitData()
		{
			// Counts occupied shelf slots, meaning those whose bio ID is not "0", out of all slots
			// in MyData.mySellBioDB.
			canSelNum = 0;
			foreach (MySellBioDB temp in MyData.mySellBioDB.Values)
			{
				if (!temp.sellBio_bioID.Equals("0"))
				{
					canSelNum += 1;	
				}
			}
			txt_Number.text = canSelNum+"/"+ MyData.mySellBioDB.Count;
			
			myBiologyHomeList = SqliteMethodImplementation.GetInstance().GetAllMyBiologyHomeBioToSell();

			if (myBiologyHomeList.Count == 0)
			{
				NoneBiologyHint.SetActive(true);
			}
			else
			{
				NoneBiologyHint.SetActive(false);
			}
			for (int i = 0; i < myBiologyHomeList.Count; i++)
			{
				// Each item comes from the pool under the content transform, so Sort's child
				// indices line up with myBiologyHomeList only when the content holds no other
				// children.
				GameObject item = MyPoolManager.instance.GetGameObj("ChooseSellBiologyItem", ChooseSellBiologyItem).gameObject;
				mySellBioGridItemController mv = item.AddComponent<mySellBioGridItemController>();
				mv.myBiologyHome = myBiologyHomeList[i];
				mv.bioID = myBiologyHomeList[i].BiologyID;
				// Takes the second '|'-separated field of the ID, so every BiologyID needs at
				// least one '|'.
				mv.bioName = myBiologyHomeList[i].BiologyID.Split('|')[1];
				mv.bioBoneID = myBiologyHomeList[i].BoneID;
				// The price is the stored price times the configured multiplier parsed as an int,
				// then truncated. For example, a product of 37.5 becomes 37.
				mv.price = (int)Convert.ToDouble(myBiologyHomeList[i].Price * Convert.ToInt32((MyDictionary.dicMyValue[MyValue.Key_72])));
				// Creatures already in the Sell state start out selected, and their IDs seed
				// bioIDList so OnClickCommit can tell kept creatures from new ones.
				if (myBiologyHomeList[i].BiologyState.Equals(MyBiologyHomeBioState.Sell))
				{
					mv.isSelect = true;
					bioIDList.Add(mv.bioID);
				}
				
			}
			// Plain labels for now; Awake adds the localized suffix after InitData returns.
			txt_PriceText_Up.text = sortAttribute[index];
			txt_PriceText_Below.text = sortAttribute[index];
			
			// Applies the default sort: column index with the default mySort value.
			Sort();
		}
		
		private void FindGameObject()
		{
			obj_SortTypeButtons = transform.Find("ChooseBiology/SortTypeButtons").gameObject;
			NoneBiologyHint = transform.Find("ChooseBiology/NoneBiologyHint").gameObject;
		}

		private void FindTransForm()
		{
			biologyItemScrollViewTrans = transform.Find("ChooseBiology/BiologyItemScrollView");
			ChooseSellBiologyItem = transform.Find("ChooseBiology/BiologyItemScrollView/Viewport/BiologyItemContent");
			chooseBiologyAnim = transform.Find("ChooseBiology").GetComponent<Animation>();

		}


		
		private void FindText()
		{
			txt_ChooseSellBiology_Title = transform.Find("ChooseBiology/AllText/ChooseSellBiology_Title").GetComponent<Text>();
			txt_SelectableText = transform.Find("ChooseBiology/AllText/SelectableText").GetComponent<Text>();
			txt_Number = transform.Find("ChooseBiology/AllText/Number").GetComponent<Text>();
			txt_PriceText_Up = transform.Find("ChooseBiology/ChooseSortTypeButton/PriceText").GetComponent<Text>();
			txt_PriceText_Below = transform.Find("ChooseBiology/SortTypeButtons/ChooseSortTypeText/PriceText").GetComponent<Text>();
			txt_PriceText = transform.Find("ChooseBiology/SortTypeButtons/PriceSortButton/PriceText").GetComponent<Text>();
			txt_PhysicalStrength = transform.Find("ChooseBiology/SortTypeButtons/PhysicalStrengthSortButton/PhysicalStrength").GetComponent<Text>();
			txt_Charm = transform.Find("ChooseBiology/SortTypeButtons/CharmSortButton/Charm").GetComponent<Text>();
			txt_Strong = transform.Find("ChooseBiology/SortTypeButtons/StrongSortButton/Strong").GetComponent<Text>();
			txt_Dexterity = transform.Find("ChooseBiology/SortTypeButtons/DexteritySortButton/Dexterity").GetComponent<Text>();
			txt_Wisdom = transform.Find("ChooseBiology/SortTypeButtons/WisdomSortButton/Wisdom").GetComponent<Text>();
			txt_Magical = transform.Find("ChooseBiology/SortTypeButtons/MagicalSortButton/Magical").GetComponent<Text>();
		}

		private void FindButton()
		{

			btn_PriceSortButton = transform.Find("ChooseBiology/SortTypeButtons/PriceSortButton").GetComponent<Button>();
			btn_PhysicalStrengthSortButton = transform.Find("ChooseBiology/SortTypeButtons/PhysicalStrengthSortButton")
				.GetComponent<Button>();
			btn_CharmSortButton = transform.Find("ChooseBiology/SortTypeButtons/CharmSortButton").GetComponent<Button>();
			btn_StrongSortButton = transform.Find("ChooseBiology/SortTypeButtons/StrongSortButton").GetComponent<Button>();
			btn_DexteritySortButton = transform.Find("ChooseBiology/SortTypeButtons/DexteritySortButton")
				.GetComponent<Button>();
			btn_WisdomSortButton = transform.Find("ChooseBiology/SortTypeButtons/WisdomSortButton").GetComponent<Button>();
			btn_MagicalSortButton = transform.Find("ChooseBiology/SortTypeButtons/MagicalSortButton").GetComponent<Button>();
			btn_ChooseSortTypeText = transform.Find("ChooseBiology/SortTypeButtons/ChooseSortTypeText").GetComponent<Button>();
			btn_SortButton = transform.Find("ChooseBiology/SortButton").GetComponent<Button>();
			btn_SellButton = transform.Find("ChooseBiology/SellButton").GetComponent<Button>();
			btn_CloseButton = transform.Find("ChooseBiology/CloseButton").GetComponent<Button>();
			btn_CloseChooseSortTypeButton = transform.Find("ChooseBiology/SortTypeButtons/CloseChooseSortTypeButton")
				.GetComponent<Button>();
			btn_ChooseSortTypeButton = transform.Find("ChooseBiology/ChooseSortTypeButton").GetComponent<Button>();
			// This background catcher sits at the root, not under ChooseBiology, and it closes the
			// panel just like the close button.
			btn_bg = transform.Find("CloseButton").GetComponent<Button>();
			btn_GoMakeBiology = transform.Find("ChooseBiology/NoneBiologyHint/GoMakeBiologyButton").GetComponent<Button>();

			AddDownUpAndExitEvent(btn_PriceSortButton);
			AddDownUpAndExitEvent(btn_PhysicalStrengthSortButton);
			AddDownUpAndExitEvent(btn_CharmSortButton);
			AddDownUpAndExitEvent(btn_StrongSortButton);
			AddDownUpAndExitEvent(btn_DexteritySortButton);
			AddDownUpAndExitEvent(btn_WisdomSortButton);
			AddDownUpAndExitEvent(btn_MagicalSortButton);
			AddDownUpAndExitEvent(btn_bg);
			AddDownUpAndExitEvent(btn_SortButton);
			AddDownUpAndExitEvent(btn_SellButton);
			AddDownUpAndExitEvent(btn_CloseButton);
			AddDownUpAndExitEvent(btn_CloseChooseSortTypeButton);
			AddDownUpAndExitEvent(btn_ChooseSortTypeButton);
			AddDownUpAndExitEvent(btn_ChooseSortTypeText);
			AddDownUpAndExitEvent(btn_GoMakeBiology);
			
			// Three buttons open or close the sort menu: the label inside the menu, the label
			// outside it and the menu's own close button.
			btn_ChooseSortTypeText.onClick.AddListener(() => SortWindow());
			
			btn_ChooseSortTypeButton.onClick.AddListener((()=>
			{
				SortWindow();
			}));
			
			btn_CloseChooseSortTypeButton.onClick.AddListener((() =>
			{
				SortWindow();
			}));

			// Each attribute button sets its column in index before sorting, and the order here
			// matches sortAttribute and the columns that Sort builds.
			btn_PriceSortButton.onClick.AddListener((() =>
			{
				index = 0;
				SortByAttribute();
			}));
			btn_PhysicalStrengthSortButton.onClick.AddListener((() =>
			{
				index = 1;
				SortByAttribute();
			}));
			btn_CharmSortButton.onClick.AddListener((() =>
			{
				index = 2;
				SortByAttribute();
			}));
			btn_StrongSortButton.onClick.AddListener((() =>
			{
				index = 3;
				SortByAttribute();
			}));
			btn_DexteritySortButton.onClick.AddListener((() =>
			{
				index = 4;
				SortByAttribute();
			}));
			btn_WisdomSortButton.onClick.AddListener((() =>
			{
				index = 5;
				SortByAttribute();
			}));
			btn_MagicalSortButton.onClick.AddListener((() =>
			{
				index = 6;
				SortByAttribute();
			}));
			
			btn_SortButton.onClick.AddListener((() =>
			{
				SortUpOrDown();


			}));
			btn_CloseButton.onClick.AddListener((() =>
			{
				UIMgr.Instance.DestroyUI(gameObject.name);


			}));
			btn_bg.onClick.AddListener((() =>
			{
				UIMgr.Instance.DestroyUI(gameObject.name);


			}));

			// Only this click goes through OnClickCommit's isCanExecuteClickEvent check; the other
			// clicks run whether or not the press was cancelled.
			btn_SellButton.onClick.AddListener((() =>
			{
				OnClickCommit();
			}));
			btn_GoMakeBiology.onClick.AddListener((() =>
			{
				MakeBiology();
			}));
			
		}

		private void FindScrollView()
		{
			myScrollViewNew = transform.Find("ChooseBiology/BiologyItemScrollView").GetComponent<MyScrollViewNew>();
		}
		private void LanguageInit()
		{
			Text txt_NoneText = transform.Find("ChooseBiology/NoneBiologyHint/NoneBiologyText").GetComponent<Text>();
			// Localized text shown in the hint when there are no creatures to sell, using the
			// current language ID.
			txt_NoneText.text = MyDictionary.dicLanguageTable["SellNoneBiologyHint"][MyData.LanguageID];
		}
}
