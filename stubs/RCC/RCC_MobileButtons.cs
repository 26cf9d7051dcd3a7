// Stand-in for the Realistic Car Controller asset's mobile controls: only the steering wheel, a UI
// behaviour that the game's scripts enable and disable.
using UnityEngine;

public class RCC_MobileButtons : MonoBehaviour {

	public Behaviour steeringWheel;
}
