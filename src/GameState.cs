/*
 * Game states numbered 1 to 8, so the default value 0 names no state.
 */
using UnityEngine;

public enum GameState {
	
	MENU = 1,
	GAME_PLAY,
	LEVEL_COMPLETE,
	LEVEL_FAIL,
	SETTINGS,
	STORE_PAGE,
	LEVEL_SELECTION,
	OTHERS,
}
