// Stand-in for the EasyTouch asset-store package: only the switch that Pausa turns off and on.
using UnityEngine;

public class EasyTouch : MonoBehaviour
{
	public bool enable = true;
}
