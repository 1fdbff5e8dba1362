/*
 * Caches the parts of a scene indent task object: its polygon collider and sprite, the hint child
 * with its background and state sprites, and the bioPoint transform. The constructor finds each
 * one by a fixed child name, so the object's hierarchy must match those names.
 */
using UnityEngine;

public class MySceneIndentTask2018UI
{
    public Transform IndentTask;
    public PolygonCollider2D IndentTaskCollider;
    public SpriteRenderer IndentTaskSprite;
    //任务托
    public Transform IndentHint;
    public SpriteRenderer IndentHintBg;
    public SpriteRenderer IndentTaskStateSprite;
    public Transform BiologyPoint;

    public MySceneIndentTask2018UI(Transform trans)
    {
        IndentTask = trans;
        IndentTaskCollider = IndentTask.GetComponent<PolygonCollider2D>();
        IndentTaskSprite = IndentTask.Find("IndentTaskSprite").GetComponent<SpriteRenderer>();
        IndentHint = IndentTask.Find("indentHint");
        IndentHintBg = IndentHint.GetComponent<SpriteRenderer>();
        IndentTaskStateSprite = IndentHint.Find("State").GetComponent<SpriteRenderer>();
        BiologyPoint = IndentTask.Find("bioPoint");

    }

  

   

}
