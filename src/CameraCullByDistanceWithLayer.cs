using UnityEngine;

public class CameraCullByDistanceWithLayer : MonoBehaviour {

	/// <summary>
	/// There are 32 entries, one per Unity layer. A distance of 0 makes Unity use the far clip
	/// plane.
	/// </summary>
	public string[] layerName = new string[32];
	public float[] cullDistance = new float[32];

	void Start () {
		SetLayerDistance ();
	}

	public void SetLayerDistance(){
		// The array is applied only here. Edits after Start need another call.
		GetComponent<Camera> ().layerCullDistances = cullDistance;
	}

	public void DefaultData(){
		for (int i = 0; i < cullDistance.Length; i++) {
			cullDistance [i] = GetComponent<Camera> ().farClipPlane;
		}
	}

    public void FreashData()
    {
        for (int i = 0; i < cullDistance.Length; i++)
        {
            // Non-positive entries become the far clip plane.
            if (cullDistance[i] <= 0)
            {
                cullDistance[i] = GetComponent<Camera>().farClipPlane;
            }
        }
    }

	
}
