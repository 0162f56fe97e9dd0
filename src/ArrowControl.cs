using UnityEngine;

using System.Collections.Generic;

public class ArrowControl : MonoBehaviour
{
    public Material arrow;
    private bool moveMaterial;
    private Vector2 saveOffset = Vector2.zero;
    public float offsetSpeed;
    public Vector2 materialOffset;
    /// <summary>
    /// Shared by all instances so each material is scrolled by only one of them.
    /// </summary>
    public static  List<Material> arrowMaterialList = new List<Material>();

    void OnEnable()
    {
    	// Only the first instance per material animates it. Others leave moveMaterial false.
    	if(!arrowMaterialList.Contains(arrow)){
    		arrowMaterialList.Add(arrow);
    		moveMaterial = true;
	        saveOffset = arrow.mainTextureOffset;
	        materialOffset = saveOffset;
	        arrow.mainTextureOffset = materialOffset;
    	}
    }

     void Update()
    {
        if (this.moveMaterial)
        {
            materialOffset.y += this.offsetSpeed * Time.deltaTime;
            // The offset wraps at 1 since texture offset repeats.
            if (materialOffset.y >= 1)
            {
                materialOffset.y = 0;
            }
            arrow.mainTextureOffset = materialOffset;
        }
    }

    void OnDisable()
    {
        if (this.moveMaterial)
        {
        		if(arrowMaterialList.Contains(arrow)){
	            	arrowMaterialList.Remove(arrow);
	        	}
        	// The starting offset is restored so the shared material is not left shifted.
        	arrow.mainTextureOffset=saveOffset;
        	moveMaterial = false;
        }
    }
}
