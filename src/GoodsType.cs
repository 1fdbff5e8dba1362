/*
 * Goods categories: four material shelf variants at 0–3, then bioShelf at 4 and build at 5.
 */
using UnityEngine;

public enum GoodsType : int
{
	materialShelf_0 = 0,
	materialShelf_1 = 1,
	materialShelf_2 = 2,
	materialShelf_3 = 3,

	bioShelf = 4,

	build = 5,
}
