using UnityEngine;

public class ControlTypeTutorial : MonoBehaviour {
    public ControlTypes.Type targetType;
    public ControlTypes.Type oldType;
	// Use this for initialization
	void Start () {
		
	}
    
    void OnEnable()
    {
        // The current scheme is saved and restored on disable, so targetType holds only while this
        // object is active.
        oldType = ControlTypes.GetControlType(ControlTypes.Type.Buttons);
        ControlTypes.SetControlType(targetType);
    }
    void OnDisable()
    {
        ControlTypes.SetControlType(oldType);
    }
}
