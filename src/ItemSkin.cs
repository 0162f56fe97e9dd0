/*
 * Replaces a placeholder object with a random variant from a skin set loaded from Resources, or
 * removes it outright, depending on the set's density.
 */
using UnityEngine;

[System.Serializable]
public class ItemSkinMember
{
    public string skinName;
    public GameObject[] skinList;
    public float density = 1;

    public GameObject GetNewItem()
    {
        // Random.Range with int arguments excludes its upper bound, so any element can be picked;
        // an empty array throws.
        return skinList[Random.Range(0, skinList.Length)];
    }
}

public class ItemSkin : MonoBehaviour
{
    public string type = "Tree";
    public static ItemSkin loadSkinItem;

    public ItemSkinMember[] skinList;

    void Start()
    {
        if (Application.loadedLevelName == "Garage")
        {
            ChangeSkin(SceneChanger.itemSkinIndex);
        }
    }

    public void ChangeSkin(int index)
    {
        loadSkinItem = Resources.Load<GameObject>("Skin/" + type).GetComponent<ItemSkin>();
        // Density acts as a spawn probability: at 0.3 roughly 70% of placeholders are destroyed
        // with no replacement, and at 1 or more one is always spawned.
        if (Random.Range(0f, 1f) > loadSkinItem.skinList[index].density)
        {
            Destroy(this.gameObject);
            return;
        }
        GameObject clone = (GameObject)Instantiate(loadSkinItem.skinList[index].GetNewItem(), transform.position, transform.rotation);
        clone.transform.parent = transform.parent;
        // The clone copies the placeholder's parent, position, rotation and local scale.
        clone.transform.localScale = transform.localScale;
        Destroy(this.gameObject);
    }
}
