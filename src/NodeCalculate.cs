/*
 * A scene-wide counter shown as current/total text. SumNode adds to the total, NodeChange adds to
 * the current count, and each call refreshes the label.
 */
using UnityEngine;
using UnityEngine.UI;

public class NodeCalculate : MonoBehaviour
{
    private static NodeCalculate _instance;
    public static NodeCalculate GetInstance
    {
        get
        {
            if (_instance == null)
            {
                // Found in the scene on first access and cached; it stays null if there is no such
                // object.
                _instance = FindObjectOfType<NodeCalculate>();
            }
            return _instance;
        }
    }

    int sum=0;
    public int currnum=0;
    public Text showtext;

    private void Start()
    {
        UpdateShowNode();
    }
    
    public void SumNode()
    {
        sum += 1;
        UpdateShowNode();
    }
    public void NodeChange()
    {
        currnum += 1;
        UpdateShowNode();
    }
    public void UpdateShowNode()
    {
        showtext.text = currnum + "/" + sum;
    }
}
