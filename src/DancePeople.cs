/*
 * Animates a crowd member that dances in place until WalkToTarget sends it along a path of points.
 * Update turns it towards the current point on the horizontal plane and walks it forward,
 * advancing to the next point within 0.3 units. On the last leg it also climbs and plays an uphill
 * walk, and after the last point it deactivates itself.
 */
using UnityEngine;

public class DancePeople : MonoBehaviour
{

    public string[] danceArray;
    public Transform[] walkPoints;
    public int nowPoint;
    public bool walkToTarget;
    void Start()
    {
        PlayDance();
    }
    void PlayDance()
    {
        // Starts at a random point in the dance clip, so several dancers are out of step.
        GetComponent<Animator>().Play("dance", -1, Random.Range(0f, 0.9f));
    }


    public void WalkToTarget(Transform[] points)
    {
        walkPoints = points;
        walkToTarget = true;
        GetComponent<Animator>().CrossFade("IdleWalk", 0.1f);
        // If the person already lies on the positive local x side of the final point, it heads for
        // the second-to-last point. Otherwise it is placed at the first point's x and z and
        // dropped onto whatever the downward ray hits.
        if (walkPoints[walkPoints.Length - 1].InverseTransformPoint(transform.position).x > 0)
            nowPoint = walkPoints.Length - 2;
        else
        {
            transform.position = new Vector3(walkPoints[0].position.x, transform.position.y, walkPoints[0].position.z);
            RaycastHit hitinfo;
            if (Physics.Raycast(transform.position, -transform.up,out hitinfo))
            {
                transform.position = hitinfo.point;
            }
        }
    }
    void SetSpeed()
    {
        GetComponent<Animator>().speed = 1;
    }
    void Update()
    {
        if (walkToTarget)
        {
            // Only the yaw of the look direction is kept, the turn is limited to 300 degrees per
            // second, and walking speed is 1 unit per second.
            Quaternion tempRotation = transform.rotation;
            transform.forward = walkPoints[nowPoint].position - transform.position;
            Vector3 target = new Vector3(0, transform.eulerAngles.y, 0);
            transform.rotation = tempRotation;
            transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.Euler(target), 300 * Time.deltaTime);
            transform.Translate(0, 0, 1 * Time.deltaTime);
            if (nowPoint == walkPoints.Length - 1)
            {
                transform.Translate(0, 0.5f * Time.deltaTime, 0);
            }
            if (Vector2.Distance(new Vector2(transform.position.x, transform.position.z), new Vector2(walkPoints[nowPoint].position.x, walkPoints[nowPoint].position.z)) < 0.3f)
            {
                nowPoint += 1;
                if (nowPoint == walkPoints.Length - 1)
                {
                    GetComponent<Animator>().CrossFade("UphillWalk", 0.5f);
                }
                if (nowPoint == walkPoints.Length)
                {
                    walkToTarget = false;
                    gameObject.SetActive(false);
                }

            }
        }
    }
}
