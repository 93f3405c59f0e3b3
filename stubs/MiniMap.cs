// Stand-in for the minimap kit's bl_IconItem: an icon on the map, which eatgameplay looks up.
using UnityEngine;

public class bl_IconItem : MonoBehaviour { }
