/*
 * Holds one static flag, isflying, shared across scripts without any instance.
 */
using UnityEngine;

public class GameConstants
{
    public static bool isflying;
}
