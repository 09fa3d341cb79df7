/*
 * Static fields read and written by the scripts and tests: setsound, score, sunduk_count.
 */
using UnityEngine;
public class load : MonoBehaviour
{
    public static int setsound = 1;
    public static int score;
    public static int sunduk_count;
}
