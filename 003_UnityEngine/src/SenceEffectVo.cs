/*
 * Plain data holder pairing an integer type with an integer direction.
 */
using UnityEngine;

public class SenceEffectVo
{
    public int type;
    public int dir;
}
