/// <summary>
/// One named view of the follow camera.
/// </summary>
[System.Serializable]
public class SmoothFollowData
{
    public string name;
    public bool isFirstPerson;
    public float distance = 10f;
    public float height = 5f;
    public float damping = 3f;
}
