using UnityEngine;
using System;

/// <summary>
/// Schade aan de auto van de speler: dezelfde regels als AI_TakeDamage, de schade van de computerauto's.
/// </summary>
[Serializable]
public class TakeDamage : AI_TakeDamage {
}
