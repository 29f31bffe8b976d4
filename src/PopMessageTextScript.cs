/*
 * Floats a popup text upward and destroys it after times seconds.
 */
using UnityEngine;

public class PopMessageTextScript : MonoBehaviour
{
    public float times = 0.75f;
    public float positionmove = 0.9f;
    private Transform me = null;

    private void Start()
    {
        me = gameObject.transform;
    }

    private void Update()
    {
        times -= Time.deltaTime;
        if(times < 0)
        {
            Destroy(gameObject);
        }
        else
        {
            // Moves by positionmove per frame, not per second. At 60 frames per second, a step of
            // 0.9 over 0.75 seconds rises about 40 units.
            me.localPosition = new Vector2(me.localPosition.x, me.localPosition.y + positionmove);
        }
    }
}
