/*
 * Static flags and numbers that every scene shares.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	
	public static bool islevelcomplete, isupgrade, inlevel;
	public static int Trainnumber, Levelnumber;
}
