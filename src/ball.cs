using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A ball: in a slot of the catapult, in flight after a shot (bouncing off the side walls), or
/// stuck in a cell of the grid.
/// </summary>
public class ball : MonoBehaviour
{
    public bool NotSorting;
    public GameObject mesh;
    public bool isTarget;
    public bool setTarget;
    public bool colorBall;
    public bool isHittable;
    public int row, col;
    public float speed = 15f;
    public float wall = 3.28f;
    public List<GameObject> neighbours = new List<GameObject>();
    bool fire;
    Vector3 direction;
    bool flying;

    public bool fireBall
    {
        get { return fire; }
        set { fire = value; }
    }

    /// <summary>
    /// Starts the flight in a direction.
    /// </summary>
    public void Throw(Vector3 dir)
    {
        direction = new Vector3(dir.x, dir.y, 0).normalized;
        setTarget = true;
        flying = true;
    }

    /// <summary>
    /// Used by the QA bot: shoots straight up.
    /// </summary>
    public void ThrowTestBall()
    {
        mainscript.Instance.Shoot(transform.position + Vector3.up);
    }

    /// <summary>
    /// In GiantBall mode a target keeps the balls around it; it is freed once they are gone.
    /// </summary>
    public void GiantBallFindNeighbours()
    {
        neighbours = creatorBall.Instance.Neighbours(gameObject);
    }

    void Update()
    {
        if (!flying) return;
        float step = speed * Time.deltaTime;
        float hit = creatorBall.Instance.ballSize * 0.85f;
        // Small steps, so the ball can't pass through a gap thinner than itself.
        for (float moved = 0; moved < step && flying; moved += 0.1f)
        {
            Vector3 pos = transform.position + direction * Mathf.Min(0.1f, step - moved);
            if (Mathf.Abs(pos.x) > wall)
            {
                direction.x = -direction.x;
                pos.x = Mathf.Sign(pos.x) * wall;
            }
            transform.position = pos;
            GameObject touched = null;
            foreach (GameObject other in creatorBall.Instance.AllBalls())
                if (Vector3.Distance(other.transform.position, pos) < hit) { touched = other; break; }
            if (touched != null || pos.y >= creatorBall.Instance.topLeft.y)
            {
                flying = false;
                mainscript.Instance.BallStopped(gameObject, touched);
            }
        }
    }
}
