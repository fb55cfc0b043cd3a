using UnityEngine;

/// <summary>
/// Marks the root of a traffic car.
/// </summary>
public class TrafficOptimizer : MonoBehaviour 
{
}
