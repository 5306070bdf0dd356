// Stand-in for Unity's Standard Assets (UnityStandardAssets.Utility): the circuit that bots
// follow, and the tracker that keeps the circuit it is to follow.
using UnityEngine;

namespace UnityStandardAssets.Utility {

	public class WaypointCircuit : MonoBehaviour {
	}

	public class WaypointProgressTracker : MonoBehaviour {

		public WaypointCircuit circuit;

		public void SetCircuit (WaypointCircuit circuit) {
			this.circuit = circuit;
		}
	}
}
