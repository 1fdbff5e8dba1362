/*
 * Serializable record of one creature shelf slot stored for selling.
 */
using UnityEngine;
using System;

[Serializable]
public class MySellBioDB  {
public int sellBio_shelfID;
public string sellBio_bioID;
public int sellBio_money;
public long sellBio_timeStemp;
public int sellBio_isCanSell;
public int sellBio_direction;
public int sellBio_point;
public int id;
}
