/*
 * Flies a harvested creature from where it spawned toward the origin of the controller's warehouse
 * point, shrinking it as it goes, and then destroys it. Awake reparents it through
 * BiologyHarvestController, records its starting offset, scale and heading, and registers one
 * pending harvest. FixedUpdate speeds it up each physics step. The isMove flag makes sure the
 * matching end call is made only once, either when the creature passes the origin or after 10
 * seconds.
 */
using UnityEngine;

public class BiologyHarvest : MonoBehaviour {
    Transform parent;

    private float acceleration;
    private float speed;
    private bool isMove = true;
    private Vector2 directionVector;
    private float originDistance;
    private float timer;
    private float originX;
    private float originY;
    private float originScale;

    void Awake()
    {
        BiologyHarvestController.Instance.SetParent(transform);
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0);
        transform.localScale = new Vector3(transform.localScale.x * 1.2f, transform.localScale.y * 1.2f, transform.localScale.z * 1.2f);
        originScale = transform.localScale.x;
        acceleration = 1f;
        // This is computed after reparenting, so the unit vector points at the new parent's origin
        // and not at the world origin.
        directionVector = (Vector2.zero - (Vector2)transform.localPosition).normalized;
        originDistance = Vector2.Distance((Vector2)transform.localPosition, Vector2.zero);
        originX = transform.localPosition.x;
        originY = transform.localPosition.y;
        BiologyHarvestController.Instance.OneBiolodyHarvestStart();
    }

    void Start () {

    }

	void FixedUpdate () {
	    if(isMove)
        {
            timer += Time.fixedDeltaTime;
            // This is a time limit: a creature that never satisfies the crossing test below is
            // still removed, and the count is still released, after 10 seconds of physics time.
            if (timer > 10)
            {
                isMove = false;
                BiologyHarvestController.Instance.OneBiolodyHarvestEnd();
                Destroy(gameObject);
                return;
            }
            // Speed grows by 1 each step, so after n steps the creature has moved n(n+1)/2 local
            // units in total.
            speed += acceleration;
            float distance = Vector2.Distance((Vector2)transform.localPosition, Vector2.zero);
            transform.localPosition += new Vector3(directionVector.x * speed, directionVector.y * speed, 0);
            // The distance is measured before this step's move. The scale eases from 1.0 times
            // originScale at the start to 0.65 at the origin; at half the original distance it is
            // 0.825.
            float scale = (0.65f + (distance / originDistance) * 0.35f) * originScale;
            transform.localScale = new Vector3(scale, scale, scale);
            // Passing the origin flips the sign of both coordinates relative to the start. If a
            // start coordinate is 0, that axis test always passes.
            if(transform.localPosition.x * originX <= 0 && transform.localPosition.y * originY <= 0)
            {
                isMove = false;
                BiologyHarvestController.Instance.OneBiolodyHarvestEnd();
                Destroy(gameObject);
            }
        }
	}
}
