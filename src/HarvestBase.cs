/*
 * Moves an object along a parabola from its local position to targetPos, speeding up each step and
 * scaling from originScale toward targetScale by the distance travelled. A subclass sets targetPos
 * and the scales, calls Init once, then calls Move each frame. DestroyCallBack runs once the
 * object passes the target height.
 */
using UnityEngine;

public class HarvestBase : MonoBehaviour
{
	protected Vector2 targetPos, originPos;
	protected float a, originSpeed, accelSpeed, currentSpeed, cueerntX, currentY, accelSpeedA = 0.0015f;
	protected bool isMove;

	protected float originDistance, currentDistance, currentScale, originScale, targetScale;

	protected virtual void Init()
	{
		originPos = transform.localPosition;

		originSpeed = Mathf.Abs(targetPos.x - originPos.x) * 0.0001f;

		originDistance = Vector2.Distance(originPos, targetPos);

		cueerntX = originPos.x;

		currentY = originPos.y;
		// The parabola has its vertex at the origin and passes through the target: for origin
		// (0,0) and target (100,50), a = 50/10000 = 0.005, so x = 50 gives y = 12.5. Equal x
		// values make the divisor zero.
		a = (targetPos.y - originPos.y) / Mathf.Pow(targetPos.x - originPos.x, 2);

		accelSpeedA = Mathf.Abs(targetPos.x - originPos.x) * 0.000005f;
		isMove = true;
	}

	protected virtual void Move()
	{
		if (isMove)
		{
			currentDistance = Vector2.Distance(transform.localPosition, originPos);

			currentScale = originScale - (originScale - targetScale) * (currentDistance / originDistance);
			transform.localScale = new Vector3(currentScale, currentScale, 1);

			// The per-step speed gain grows with distance: with a 100-unit x gap, originSpeed is
			// 0.01 and accelSpeedA is 0.0005, so after 20 units each step adds 0.02.
			accelSpeed = originSpeed + currentDistance * accelSpeedA;

			if (originPos.x <= targetPos.x)
			{

				currentSpeed = currentSpeed + accelSpeed;

				cueerntX = cueerntX + currentSpeed;

				currentY = GetCurrentY(cueerntX);

			}
			else
			{
				currentSpeed = currentSpeed + accelSpeed;

				cueerntX = cueerntX - currentSpeed;

				currentY = GetCurrentY(cueerntX);
			}


			transform.localPosition = new Vector3(cueerntX, currentY, 0);

			// Stopping is tested on y only, once the object moves beyond targetPos.y in its
			// direction of travel.
			if (originPos.y <= targetPos.y)
			{
				if (transform.localPosition.y > targetPos.y)
				{
					isMove = false;
					DestroyCallBack();
				}
			}
			else
			{
				if (transform.localPosition.y < targetPos.y)
				{
					isMove = false;
					DestroyCallBack();
				}
			}
		}

	}

	protected virtual float GetCurrentY(float currentX)
	{
		return a * Mathf.Pow(currentX - originPos.x, 2) + originPos.y;
	}

	protected virtual void DestroyCallBack()
	{
		Destroy(gameObject);
	}
}
