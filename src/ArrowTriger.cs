/*
 * Shows a guide arrow while the player is inside this trigger volume and hides both the arrow and
 * the exit marker when the player leaves; ChangeTargetToExit points the arrow at the exit and
 * reveals it.
 */
using UnityEngine;

public class ArrowTriger : MonoBehaviour {
   
    public GameObject arrow;
	private Arrow arrowComponent;
	public GameObject exit;
	public bool hasShowTip;
    public Arrow GetArrowComponent
    {
        get 
        {
            // Cached lazily on first access.
            if (arrowComponent == null)
            {
                arrowComponent = arrow.GetComponent<Arrow>();
            }
            return arrowComponent;
        }
    }
    
    void Start () {
	
	}
	
	
   public void ChangeTargetToExit(){

		GetArrowComponent.target=exit.transform;
		exit.SetActive(true);

	}

	void OnTriggerExit(Collider other){

		


		if(other.gameObject.tag=="Player") {
			if(!hasShowTip)
			{
				hasShowTip=true;
			}
			arrow.SetActive (false);
			exit.SetActive(false);
		}
		
	}
	void OnTriggerEnter(Collider other){
		
		if(other.gameObject.tag=="Player") {
			this.arrow.SetActive(true);
		}
		
	}
}
