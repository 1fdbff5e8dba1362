/*
 * Loads name-to-resource-path tables from text assets and serves Unity assets and pooled instances
 * by short name. Awake stores the component in the static instance and starts InitDic, which after
 * a one-second delay reads six tables through IOWrite. The Get* lookups read those tables and
 * cache what they load in the matching dictionaries. Pooled objects come from the SpawnPool named
 * "Shapes" that InitDicPrefabs fetches, so it must run before any spawn or despawn call.
 * GetOnePrefab with a parent registers a prefab pool on first use, and DelGameObject resets some
 * Spine characters before returning them to the pool.
 */
using System.IO;
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;
using UnityEngine;
using Spine.Unity;
using Anima2D;

public class MyPoolManager : MonoBehaviour
{
	public static int allCount = 0;

	/// <summary>
	/// Set in Awake, so it holds the last MyPoolManager to awake.
	/// </summary>
	public static MyPoolManager instance;

	/// <summary>
	/// Null until InitDicPrefabs runs; every spawn and despawn method below dereferences it.
	/// </summary>
	private SpawnPool spawnPool;

	public bool isRun = false;

	public static float currentPoint = 0;

	/// <summary>
	/// spanPool的索引
	/// </summary>
	static int index = 0;

	ResourceRequest request = null;

	/// <summary>
	/// Path tables map a short name to a Resources path; they stay null until InitDic fills them
	/// one second after Awake, so a lookup before then throws NullReferenceException.
	/// </summary>
	Dictionary<string, string> dicAudio_path;

	string[][] str_dic_Audio;

	Dictionary<string, string> dicSpriteRenderer_Path;

	string[][] strSpriteRenderer;

	Dictionary<string, string> dicSpriteMesh_Path;

	string[][] strdicSpriteMesh;

	Dictionary<string, string> dicGameObj_Path;

	Dictionary<string, string> dicPoolObj_Path;

	string[][] str_dicGameObj;

	Dictionary<string, string> dicAnimationClip_Path;

	string[][] str_dicAnimationClip;

	/// <summary>
	/// Holds four of the path tables, pushed audio first, so the mesh table is on top; the
	/// pooled-prefab and animation tables are not pushed.
	/// </summary>
	Stack<Dictionary<string, string>> dicStack;

	/// <summary>
	/// Caches keyed by short name; each Get* method that uses one fills it on the first load and
	/// serves later calls from it.
	/// </summary>
	public Dictionary<string, AudioClip> dicAudio =
		new Dictionary<string, AudioClip>();

	private Dictionary<string, Sprite> dicSpriteRenderer =
		new Dictionary<string, Sprite>();

	private Dictionary<string, SpriteMesh> dicSpriteMesh =
		new Dictionary<string, SpriteMesh>();

	private Dictionary<string, Object> dicGameObj =
		new Dictionary<string, Object>();

	private Dictionary<string, Object> dicPoolObj =
		new Dictionary<string, Object>();

	private Dictionary<string, AnimationClip> dicAnimationClip =
		new Dictionary<string, AnimationClip>();

	/// <summary>
	/// 为所有预设体创建poolManager
	/// </summary>
	public void InitDicPrefabs()
	{
		spawnPool = PoolManager.Pools["Shapes"];
		ResMgr.path = "MyPoolManager/MyPackage/res";
		ResMgr.Instance.GetFileFullName("MainInterfacePrefabNew");
		// countAll is the number of keys in mAssetPathDic, taken before the loop requests a load
		// of each key.
		ResMgr.countAll = ResMgr.Instance.mAssetPathDic.Count;

		foreach (string item in ResMgr.Instance.mAssetPathDic.Keys)
		{
			ResMgr.Instance.Load(item, null, null, false, true);
		}
	}

	IEnumerator InitDic()
	{
		// The table fields stay null during this one-second wait.
		yield return new WaitForSeconds(1f);

		string[] path = new string[6]
			{
				"MyPoolManager/dynamic/SpriteMesh/res"
				, "MyPoolManager/dynamic/AudioClip/res"
				, "MyPoolManager/MyDynamic/GameObject/res"
				, "MyPoolManager/dynamic/SpriteRender/res"
                , "MyPoolManager/poolManager/rolePrefabs/res" //对象池管理
				, "MyPoolManager/dynamic/AnimationClip/res"
		};

		dicStack = new Stack<Dictionary<string, string>>();

		dicAudio_path = new Dictionary<string, string>();
		dicGameObj_Path = new Dictionary<string, string>();
		dicSpriteRenderer_Path = new Dictionary<string, string>();
		dicSpriteMesh_Path = new Dictionary<string, string>();
		dicPoolObj_Path = new Dictionary<string, string>();

		// Array order is not table order. Index 1 is audio, 2 objects, 3 sprites, 0 meshes, 4
		// pooled prefabs and 5 animation clips.
		dicAudio_path = IOWrite(path[1]);
		// MyData gets the same dictionary object, not a copy, so both read one audio table.
		MyData.fileNamePath = dicAudio_path;
		dicGameObj_Path = IOWrite(path[2]);
		dicSpriteRenderer_Path = IOWrite(path[3]);
		dicSpriteMesh_Path = IOWrite(path[0]);
		dicPoolObj_Path = IOWrite(path[4]);
		dicAnimationClip_Path = IOWrite(path[5]);

		dicStack.Push(dicAudio_path);
		dicStack.Push(dicSpriteRenderer_Path);
		dicStack.Push(dicGameObj_Path);
		dicStack.Push(dicSpriteMesh_Path);
	}

	/// <summary>
	/// 为特定预设体创建poolManagerData
	/// </summary>
	public void InitPrefabPool(Transform trans,
			int preloadAmount = 0, bool limitInstances = false,
			bool limitFIFO = true, int limitAmount = 20, bool cullDespawned = false,
			int cullAbove = 2, int cullDelay = 20, int cullMaxPerPass = 1)
	{
		// Registers one prefab as a new pool in spawnPool; with the defaults nothing is preloaded
		// and instance limits and culling are off.
		PrefabPool prefabPool = new PrefabPool(trans);

		prefabPool.preloadAmount = preloadAmount;

		prefabPool.limitInstances = limitInstances;

		prefabPool.limitFIFO = limitFIFO;

		prefabPool.limitAmount = limitAmount;

		prefabPool.cullDespawned = cullDespawned;

		prefabPool.cullAbove = cullAbove;

		prefabPool.cullDelay = cullDelay;

		prefabPool.cullMaxPerPass = cullMaxPerPass;

		spawnPool._perPrefabPoolOptions.Add(prefabPool);

		// index counts the pools added here, so it points at the entry just added only while
		// nothing else adds to _perPrefabPoolOptions; being static, the count is shared by every
		// instance of this class.
		spawnPool.CreatePrefabPool(spawnPool._perPrefabPoolOptions[index]);

		++index;
	}

	public Transform GetOnePrefab(string prefabName)
	{
		Transform trans = spawnPool.Spawn(prefabName);
		return trans;
	}

	public Transform GetOnePrefab(string prefabName, Transform parent)
	{
		// Prefabs are registered lazily on the first spawn with a parent, preloading 20 instances;
		// the name must be a key of the pooled-prefab table or the lookup throws
		// KeyNotFoundException.
		if (!spawnPool.prefabs.ContainsKey(prefabName))
		{
			// BigMapRoot is instantiated outside the pool on each request, since it is never
			// registered as a pool prefab.
			if("BigMapRoot".Equals(prefabName))
			{
				Transform trans = Instantiate(
					Resources.Load(dicPoolObj_Path[prefabName]) as GameObject).transform;
				trans.localPosition = Vector3.zero;
				trans.name = prefabName;
				// SetParent keeps world position, so after zeroing the unparented position the
				// object stays at the world origin rather than at the parent's origin.
				trans.SetParent(parent);
				return trans;
			}
			InitPrefabPool((Resources.Load(dicPoolObj_Path[prefabName]) as GameObject).transform, 20);
		}
		Transform trans2 = spawnPool.Spawn(prefabName, parent);
		// Spawned instances are renamed to the bare prefab name, which is what DelGameObject's
		// name tests see.
		trans2.localPosition = Vector3.zero;
		trans2.name = prefabName;
		return trans2;
	}

	public Transform GetOnePrefab(string prefabName, Vector3 pos, Quaternion rot)
	{
		// Unlike the parent overload, this and the next overload spawn only prefabs already
		// registered with the pool.
		Transform trans = spawnPool.Spawn(prefabName, pos, rot);
		return trans;
	}

	public Transform GetOnePrefab(string prefabName, Vector3 pos, Quaternion rot, Transform parentt)
	{
		Transform trans = spawnPool.Spawn(prefabName, pos, rot, parentt);
		return trans;

	}

	public void DelGameObject(Transform instance)
	{
		// Only objects with one or two children and a matching name are reset; for example "NPC_a"
		// or "1001" match, while "10" or "6" do not.
		if (instance.childCount == 2 || instance.childCount == 1)
		{
			if(instance.name.Contains("100") || instance.name.Contains("NPC")
				|| instance.name.Equals("1") || instance.name.Equals("2")
				|| instance.name.Equals("3") || instance.name.Equals("4")
				|| instance.name.Equals("5"))
			{
				// Any failure, such as a first child without SkeletonAnimation or MeshRenderer, is
				// swallowed so the despawn below still runs.
				try
				{
					// Resets the first child's draw order, scale, pose and animation tracks before
					// it goes back to the pool, then sets idle2 as its animation.
					SkeletonAnimation anim = instance.GetChild(0).GetComponent<SkeletonAnimation>();

					instance.GetChild(0).GetComponent<MeshRenderer>().sortingOrder = 0;

					instance.GetChild(0).localScale = Vector3.one;
					anim.Skeleton.SetToSetupPose();
					anim.AnimationState.ClearTracks();

					anim.AnimationName = "idle2";
				}
				catch (System.Exception)
				{

				}
			}
		}
		spawnPool.Despawn(instance);
	}

	/// <summary>
	/// These overloads pass straight to the pool without the Spine reset.
	/// </summary>
	public void DelGameObject(Transform instance, Transform parent)
	{
		spawnPool.Despawn(instance, parent);
	}

	public void DelGameObject(Transform instance, float seconds)
	{
		spawnPool.Despawn(instance, seconds);
	}

	public void DelGameObject(Transform instance, float seconds, Transform parent)
	{
		spawnPool.Despawn(instance, seconds, parent);
	}

	//删除全部物体
	public void DespawnAll()
	{
		spawnPool.DespawnAll();
	}

	/// <summary>
	/// 获取路径
	/// </summary>
	/// <param name="path">Path.</param>
	Dictionary<string, string> IOWrite(string path)
	{
		// Each line reads key=folder and maps key to folder/key; for example "hero=Role/Audio"
		// gives "Role/Audio/hero". Text after a second '=' is dropped, a line without '=' (a blank
		// line included) throws IndexOutOfRangeException, a repeated key throws ArgumentException,
		// and a missing asset throws on ta.text.
		Dictionary<string, string> even = new Dictionary<string, string>();
		TextAsset ta = Resources.Load<TextAsset>(path);

		StringReader reader = new StringReader(ta.text);

		string line = reader.ReadLine();

		while (line != null)
		{
			string[] strs = line.Split('=');
			even.Add(strs[0], strs[1] + "/" + strs[0]);
			line = reader.ReadLine();
		}

		return even;
	}

	void Awake()
	{
		instance = this;
		StartCoroutine(InitDic());
	}

	#region 获取资源

	/// <summary>
	/// 获取AudioClip
	/// </summary>
	/// <param name="audioName">Audio name.</param>
	public AudioClip GetAudioClip(string audioName)
	{
		// Loads from Resources on every call without caching; the result is null if the asset is
		// not an AudioClip.
		Object obj = Resources.Load(dicAudio_path[audioName]);
		AudioClip audio = obj as AudioClip;
		obj = null;
		return audio;
	}

	/// <summary>
	/// 获取精灵
	/// </summary>
	/// <returns>The sprite.</returns>
	/// <param name="spriteName">Sprite name.</param>
	public Sprite GetSprite(string spriteName)
	{
		//如果是白色目标，返回null
		if (spriteName.Equals("wallDecoration_0_pic") || spriteName.Equals("0"))
		{
			return null;
		}

		Sprite _sprite;
		//如果包含当前精灵
		if (dicSpriteRenderer.ContainsKey(spriteName))
		{
			_sprite = dicSpriteRenderer[spriteName];
		}
		else
		{
			// On a cache miss the path must name a prefab with a SpriteRenderer; its sprite, not
			// the prefab, is cached.
			Object obj = Resources.Load(dicSpriteRenderer_Path[spriteName]);
			_sprite = (obj as GameObject).GetComponent<SpriteRenderer>().sprite;
			dicSpriteRenderer.Add(spriteName, _sprite);
			obj = null;
		}
		MyTools.Log("MyPoolManager:376  " + _sprite);
		return _sprite;
	}

	/// <summary>
	/// 获取精灵网格
	/// </summary>
	/// <returns>The sprite mesh.</returns>
	/// <param name="spriteMeshName">Sprite mesh name.</param>
	public SpriteMesh GetSpriteMesh(string spriteMeshName)
	{
		SpriteMesh _spriteMesh;

		if (dicSpriteMesh.ContainsKey(spriteMeshName))
		{
			_spriteMesh = dicSpriteMesh[spriteMeshName];
		}
		else
		{

			// A missing asset loads as null and that null is cached, so later calls return null
			// without reloading.
			_spriteMesh = Resources.Load<SpriteMesh>(dicSpriteMesh_Path[spriteMeshName]);

			dicSpriteMesh.Add(spriteMeshName, _spriteMesh);
		}
		return _spriteMesh;
	}

	/// <summary>
	/// 获取游戏对象
	/// </summary>
	/// <returns>The game object.</returns>
	/// <param name="objName">Object name.</param>
	public GameObject GetGameObj(string objName, Transform parent)
	{
		Object obj = null;
		GameObject _gameObj;
		if (dicGameObj.ContainsKey(objName))
		{
			// The cache holds the loaded prefab; every call still creates a new instance under
			// parent.
			_gameObj = Instantiate((dicGameObj[objName] as GameObject), parent) as GameObject;
		}
		else
		{
			obj = Resources.Load(dicGameObj_Path[objName]);
			dicGameObj.Add(objName, obj);
			_gameObj = Instantiate((obj as GameObject), parent) as GameObject;
		}
		obj = null;
		return _gameObj;
	}

	public AnimationClip GetAnimationClip(string anim)
	{
		AnimationClip animClip;
		if (dicAnimationClip.ContainsKey(anim))
		{
			dicAnimationClip.TryGetValue(anim, out animClip);
		}
		else
		{
			// As with meshes, a failed load or a wrong asset type caches null.
			animClip = Resources.Load(dicAnimationClip_Path[anim]) as AnimationClip;
			dicAnimationClip.Add(anim, animClip);
		}
		return animClip;
	}
	#endregion

}
