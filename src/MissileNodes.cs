using UnityEngine;

/// <summary>
/// Missiile is raised when the missile is fired, from AttackButton or AttackCode. Static, so it
/// keeps its value across scene loads.
/// </summary>
public class MissileNodes : MonoBehaviour {

	public static bool Missiile;
}
