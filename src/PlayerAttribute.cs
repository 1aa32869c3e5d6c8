/*
 * Plain data holders for player level state and a level-experience config whose exps string uses
 * underscores.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerAttribute
{
    public int experience;
    public int level;
    public int maxLevel;
    public List<int> levelExps = new List<int>();

}
public class PlayerLevelExpsCfg
{
    public int maxLevel = 100;
    public string exps = "60_100_200";
}
