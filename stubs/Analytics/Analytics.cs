// Stand-in for the analytics service's component on the object named Analytics: no service here,
// each event prints one line.
using UnityEngine;

public class Analytics : MonoBehaviour
{
	public void LevelStart (int level) => Debug.Log ("analytics: LevelStart " + level);
	public void LevelClear (int level) => Debug.Log ("analytics: LevelClear " + level);
	public void GamePause () => Debug.Log ("analytics: GamePause");
}
