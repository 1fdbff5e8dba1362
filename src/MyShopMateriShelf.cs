/*
 * Four material shelf types that share MyShopMaterialShelf2018's fields and add none.
 */
using UnityEngine;

public class MyShopMateriShelf_1: MyShopMaterialShelf2018  {
}
public class MyShopMateriShelf_2 : MyShopMaterialShelf2018
{
}
public class MyShopMateriShelf_3 : MyShopMaterialShelf2018
{
}
public class MyShopMateriShelf_4 : MyShopMaterialShelf2018
{
}
