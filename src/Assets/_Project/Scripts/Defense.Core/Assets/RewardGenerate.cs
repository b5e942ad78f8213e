/*
 * Serializable reward entry holding a reward kind, candidate items, a count and a weight, exposed
 * through Telravo.IWeighted.
 */
using System.Collections. Generic; using UnityEngine. UI ; using System.Linq ; using UnityEngine . Events; 
using UnityEngine . Sprites; namespace Defense.Core.Assets { [System.Serializable]
public struct RewardGenerate :
Telravo.IWeighted
{ public RewardKind type; public List<ItemAsset> items;
/// <summary>
/// Weight returns this field, and its empty setter discards assignments, so weights must be changed
/// through this field.
/// </summary>
public int count ; public int weight
; public int Weight { get
{ return this.weight; } set{}
}}}
