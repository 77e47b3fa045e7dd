// Stand-in for the minimap asset's item component: the object's icon on the minimap.
using UnityEngine;

public class bl_MiniMapItem : MonoBehaviour
{
	public void HideItem() => Debug.Log("MiniMap: icon of " + gameObject.name + " hidden");
}
