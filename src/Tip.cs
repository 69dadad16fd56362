using UnityEngine;

/// <summary>
/// Marks a tip arrow; TipMover holds one.
/// </summary>
public class Tip : MonoBehaviour
{
}
