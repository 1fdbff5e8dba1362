/*
 * Floor decoration; adds nothing to MyShopDecorate's fields.
 */
using UnityEngine;

public class MyShopDecorate_Floor : MyShopDecorate {
}
