/*
 * Fires test arrows on curved paths toward one of four corner targets, chosen by on-screen
 * buttons. Test spawns an arrow, works out the midpoint of the straight line to the target and a
 * control point pushed out to the side of it, and passes both to mArrowControl.Init. Each arrow
 * then moves itself along a Bezier in Update, reads speed from this component, and destroys itself
 * when it finishes.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class BezierTest : MonoBehaviour
{
    public GameObject arrowPrefab;

    public Transform left_top;
    public Transform right_top;
    public Transform left_bottom;
    public Transform right_bottom;

    public float baseDis;//偏移的基础距离
    public float adjustRate;//偏移的调整比率
    public float speed;

    void Test(int choseIndex)
    {
        Transform enemy = null;
        switch (choseIndex)
        {
            case 0:
                enemy = left_top;
                break;
            case 1:
                enemy = right_top;
                break;
            case 2:
                enemy = left_bottom;
                break;
            case 3:
                enemy = right_bottom;
                break;
            default:
                break;
        }

        GameObject arrow = GameObject.Instantiate(arrowPrefab, transform.position, Quaternion.Euler(Vector3.zero));
        var polits = Re_LookTarget_MiddlePerpendicularPoint(arrow.transform, enemy);//根据目标点 获取 方向向量和法线向量上的点
        mArrowControl ac = arrow.GetComponent<mArrowControl>();
        // polits[0], the midpoint, becomes the point the arrow faces, and polits[1] becomes the
        // curve's middle control point; indices 0 and 2 give isLeft true.
        ac.Init(polits[0], polits[1], enemy.position, choseIndex % 2 == 0 ? true : false, this);
    }

    Vector3[] Re_LookTarget_MiddlePerpendicularPoint(Transform self, Transform enemy)//方向向量上的中点 和 法线向量上的中点
    {
        #region 先获取朝向量上的点

        Vector3 selftToEnemyDirection = (enemy.position - self.position).normalized;//self的朝向,物体朝向其实应该是起点指向终点

        // The offset grows with the distance in the XY plane: baseDis 1, adjustRate 0.5 and
        // distance 4 give 1 * (1 + 4 * 0.5) = 3.
        float tempDis = this.baseDis * (1 + Vector2.Distance((Vector2)enemy.position, (Vector2)self.position) * adjustRate);
        Vector3 selfToEnemyMiddlePoint = (self.position + enemy.position) / 2;

        #endregion

        #region 再获取法线的点

        Vector3 nomalDir;
        // Both branches give a unit perpendicular in the XY plane whose y is never negative, so
        // the curve bows upward: directions (1,0) and (-1,0) both give (0,1), and straight up
        // (0,1) gives (1,0).
        if (selftToEnemyDirection.x > 0)
        {
            nomalDir = new Vector3(-selftToEnemyDirection.y, selftToEnemyDirection.x, 0);
        }
        else
        {
            nomalDir = new Vector3(selftToEnemyDirection.y, -selftToEnemyDirection.x, 0);
        }

        Vector3 nomalPoint = selfToEnemyMiddlePoint + nomalDir * tempDis;

        #endregion

        return new Vector3[] { selfToEnemyMiddlePoint, nomalPoint };
    }

    private void OnGUI()
    {
        if (GUI.Button(new Rect(0, 10, 150, 100), "Fire Left"))
        {

            Test(0);
        }

        if (GUI.Button(new Rect(200, 10, 150, 100), "Fire Right"))
        {
            Test(1);
        }

        if (GUI.Button(new Rect(400, 10, 150, 100), "Fire Left"))
        {
            Test(2);
        }


        if (GUI.Button(new Rect(600, 10, 150, 100), "Fire Right"))
        {
            Test(3);
        }
    }
}


public class mArrowControl : MonoBehaviour
{
    float alltimer;
    Bezier bezier = null;
    float timer = 0;

    Vector3 lookAtTarget;

    public void Init(Vector3 lookAtTarget, Vector3 middle, Vector3 end, bool isLeft, BezierTest test)
    {
        this.lookAtTarget = lookAtTarget;
        bezier = new Bezier(this.transform.position, middle, end);
        // With alltimer fixed at 1, t equals timer, so a flight lasts 1/speed seconds; speed 2
        // gives 0.5 s.
        alltimer = 1;
        this.isLeft = isLeft;
        this.test = test;
    }

    public void Clear()
    {
        bezier = null;
        timer = 0;
        Destroy(gameObject);
    }

    bool isLeft;

    private BezierTest test;
    Vector3 lookDir;
    // Update is called once per frame
    void Update()
    {
        if (bezier != null)
        {
            // speed is read from the BezierTest every frame, so changing it also affects arrows
            // already in flight.
            timer += Time.deltaTime * test.speed;

            float t = timer / alltimer;
            if (t >= 1)
            {
                // The return skips moving an object that is already scheduled for destruction.
                Clear();
                return;
            }
            this.transform.position = bezier.GetPointAtTime(t);

            lookDir = (lookAtTarget - this.transform.position).normalized;

            if (isLeft)
            {
                this.transform.up = lookDir;
            }
            else
            {
                // On the other side the arrow's up axis points away from the look target, with z
                // dropped.
                this.transform.up = new Vector3(lookDir.x * -1, lookDir.y * -1, 0);
            }
        }
    }
}
